// Stand-ins for the rest of Microsoft.SmallBasic.Library that the game calls: the text window (the
// console), sound (there is no sound device here, so the console's beep stands in), the program's
// end, random numbers, rounding down and the start and end of the program.
using System;

namespace Microsoft.SmallBasic.Library
{
	public delegate void SmallBasicCallback();

	public static class TextWindow
	{
		private static bool used;

		public static void WriteLine(Primitive data)
		{
			used = true;
			Console.WriteLine(data.Text);
		}

		// Waits until a line holding a number is typed; the end of the input gives 0.
		public static Primitive ReadNumber()
		{
			used = true;
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				Primitive number = line.Trim();
				if (number.IsNumber)
				{
					return number;
				}
			}
			return 0d;
		}

		public static void PauseIfVisible()
		{
			if (used)
			{
				Console.Read();
			}
		}
	}

	public static class Sound
	{
		public static void PlayBellRing() => Console.Beep();

		public static void PlayChime() => Console.Beep();

		public static void PlayChimes() => Console.Beep();
	}

	public static class Program
	{
		public static void End() => Environment.Exit(0);
	}

	public static class Math
	{
		private static readonly Random random = new Random();

		// A whole number from 1 to maxNumber.
		public static Primitive GetRandomNumber(Primitive maxNumber) => random.Next(1, (int)maxNumber.Number + 1);

		public static Primitive Floor(Primitive number) => System.Math.Floor(number.Number);
	}
}

namespace Microsoft.SmallBasic.Library.Internal
{
	// Nothing to set up or wait for: the window opens on first use, and its thread keeps the
	// program running until it is closed.
	public static class SmallBasicApplication
	{
		public static void BeginProgram()
		{
		}

		public static void EndProgram()
		{
		}
	}
}
