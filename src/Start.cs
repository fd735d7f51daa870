// The start: runs the compiled Small Basic program.
internal static class Start
{
	private static void Main()
	{
		_SmallBasicProgram._Main();
	}
}
