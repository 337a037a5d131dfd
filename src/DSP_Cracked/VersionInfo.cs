using System;

public struct VersionInfo
{
	public Version version;

	public bool isMajor;

	public DateTime date;
}
