using System;

/// <summary>
/// One version of the game: its number, whether it is major, and its date.
/// </summary>
public struct VersionInfo
{
	public Version version;

	public bool isMajor;

	public DateTime date;

	// the running game's version
	public const string CURRENT_VERSION_STR = "0.1.0";
}
