using System;

// The running game as the UI reads it: the game time (wall-clock ticks, the unit of a blueprint's creation time) and
// the global options.
public static class DSPGame
{
	public static GlobalOption globalOption = new GlobalOption();

	public static long gameTime
	{
		get { return DateTime.Now.Ticks; }
	}
}
