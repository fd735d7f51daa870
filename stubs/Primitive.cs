// Stand-in for Microsoft.SmallBasic.Library's Primitive, written from what the game calls: a value
// kept as text, worked on as a number where both sides are numbers.
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
	public struct Primitive
	{
		private readonly string text;

		private Primitive(string text)
		{
			this.text = text;
		}

		internal string Text => text ?? "";

		internal bool IsNumber => double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out _);

		internal double Number => double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? number : 0d;

		public static implicit operator Primitive(double value) => new Primitive(value.ToString(CultureInfo.InvariantCulture));

		public static implicit operator Primitive(string value) => new Primitive(value);

		public static Primitive operator +(Primitive a, Primitive b) => a.IsNumber && b.IsNumber ? (Primitive)(a.Number + b.Number) : a.Text + b.Text;

		public static Primitive operator -(Primitive a, Primitive b) => a.Number - b.Number;

		public static Primitive operator *(Primitive a, Primitive b) => a.Number * b.Number;

		public static Primitive operator /(Primitive a, Primitive b) => a.Number / b.Number;

		private static int Compare(Primitive a, Primitive b) => a.IsNumber && b.IsNumber ? a.Number.CompareTo(b.Number) : string.CompareOrdinal(a.Text, b.Text);

		public static bool operator ==(Primitive a, Primitive b) => Compare(a, b) == 0;

		public static bool operator !=(Primitive a, Primitive b) => Compare(a, b) != 0;

		public static bool operator <(Primitive a, Primitive b) => Compare(a, b) < 0;

		public static bool operator <=(Primitive a, Primitive b) => Compare(a, b) <= 0;

		public static bool operator >(Primitive a, Primitive b) => Compare(a, b) > 0;

		public static bool operator >=(Primitive a, Primitive b) => Compare(a, b) >= 0;

		public override bool Equals(object other) => other is Primitive && this == (Primitive)other;

		public override int GetHashCode() => Text.GetHashCode();
	}
}
