using System;

// The start: builds the game's scene, then reads input lines from standard input, one event a line, running a frame
// after each, and stops at the end of input.
public static class Program
{
	public static int Main(string[] args)
	{
		Scene scene = new Scene();
		scene.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			scene.Run(line);
		}
		return 0;
	}
}
