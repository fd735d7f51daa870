// Stand-in for Microsoft.SmallBasic.Library's graphics window, written from what the game calls: a
// Windows Forms window with a thread and message loop of its own, where every button, rectangle and
// text is a control named as the game names it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
	public static class GraphicsWindow
	{
		private static Form form;
		private static int count;
		internal static Color Brush = Color.Black;

		// The window opens on first use; the program ends when it is closed.
		internal static Form Form
		{
			get
			{
				if (form == null)
				{
					ManualResetEvent ready = new ManualResetEvent(false);
					Thread thread = new Thread(() =>
					{
						form = new Form { BackgroundImageLayout = ImageLayout.None };
						form.FormClosed += (sender, e) => form = null;
						IntPtr handle = form.Handle;
						ready.Set();
						Application.Run(form);
					});
					thread.SetApartmentState(ApartmentState.STA);
					thread.Start();
					ready.WaitOne();
				}
				return form;
			}
		}

		public static Primitive Title
		{
			set { Run(() => Form.Text = value.Text); }
		}

		public static Primitive BrushColor
		{
			set { Brush = Color.FromName(value.Text); }
		}

		public static Primitive Width
		{
			set { Run(() => Form.ClientSize = new Size((int)value.Number, Form.ClientSize.Height)); }
		}

		public static Primitive Height
		{
			set { Run(() => Form.ClientSize = new Size(Form.ClientSize.Width, (int)value.Number)); }
		}

		internal static void Run(Action action)
		{
			Form window = Form;
			if (window.InvokeRequired)
			{
				window.Invoke(action);
			}
			else
			{
				action();
			}
		}

		// Places a control above all others and returns its new name.
		internal static Primitive Add(Control control, Primitive left, Primitive top)
		{
			control.Name = control.GetType().Name + ++count;
			Run(() =>
			{
				Form.Controls.Add(control);
				control.Location = new Point((int)left.Number, (int)top.Number);
				control.BringToFront();
			});
			return control.Name;
		}

		// The image is painted into the window's background, beneath every control.
		public static void DrawImage(Primitive imageName, Primitive x, Primitive y)
		{
			Run(() =>
			{
				if (Form.BackgroundImage == null)
				{
					Form.BackgroundImage = new Bitmap(Form.ClientSize.Width, Form.ClientSize.Height);
				}
				using (Graphics graphics = Graphics.FromImage(Form.BackgroundImage))
				{
					graphics.DrawImageUnscaled(ImageList.Get(imageName), (int)x.Number, (int)y.Number);
				}
				Form.Invalidate();
			});
		}

		public static void ShowMessage(Primitive text, Primitive title)
		{
			Run(() => MessageBox.Show(Form, text.Text, title.Text));
		}
	}

	public static class Controls
	{
		public static event SmallBasicCallback ButtonClicked;

		public static Primitive LastClickedButton { get; private set; }

		public static Primitive AddButton(Primitive caption, Primitive left, Primitive top)
		{
			Button button = new Button { Text = caption.Text, AutoSize = true, ForeColor = GraphicsWindow.Brush };
			button.Click += (sender, e) =>
			{
				LastClickedButton = button.Name;
				ButtonClicked?.Invoke();
			};
			return GraphicsWindow.Add(button, left, top);
		}

		public static void Remove(Primitive controlName)
		{
			GraphicsWindow.Run(() => GraphicsWindow.Form.Controls.RemoveByKey(controlName.Text));
		}
	}

	public static class Shapes
	{
		public static Primitive AddRectangle(Primitive width, Primitive height)
		{
			return GraphicsWindow.Add(new Panel { Size = new Size((int)width.Number, (int)height.Number), BackColor = GraphicsWindow.Brush }, 0d, 0d);
		}

		public static Primitive AddText(Primitive text)
		{
			return GraphicsWindow.Add(new Label { Text = text.Text, AutoSize = true, ForeColor = GraphicsWindow.Brush, BackColor = Color.Transparent }, 0d, 0d);
		}

		public static void Move(Primitive shapeName, Primitive x, Primitive y)
		{
			GraphicsWindow.Run(() => GraphicsWindow.Form.Controls[shapeName.Text].Location = new Point((int)x.Number, (int)y.Number));
		}
	}

	public static class ImageList
	{
		private static readonly Dictionary<string, Image> images = new Dictionary<string, Image>();

		public static Primitive LoadImage(Primitive imagePath)
		{
			string name = "ImageList" + (images.Count + 1);
			images[name] = Get(imagePath);
			return name;
		}

		public static Primitive GetWidthOfImage(Primitive imageName) => Get(imageName).Width;

		public static Primitive GetHeightOfImage(Primitive imageName) => Get(imageName).Height;

		// Takes a name from LoadImage or a path. A path that does not exist on this machine gives way
		// to the file of the same name beside the program.
		internal static Image Get(Primitive imageName)
		{
			string path = imageName.Text;
			if (images.ContainsKey(path))
			{
				return images[path];
			}
			if (!File.Exists(path))
			{
				path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.Substring(path.LastIndexOfAny(new[] { '/', '\\' }) + 1));
			}
			return Image.FromFile(path);
		}
	}
}
