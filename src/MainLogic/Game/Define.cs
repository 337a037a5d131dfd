using System;
using System.IO;

// The game's paths. PackageDataFolder, where the game keeps what it writes (screenshots...), is the folder that the
// environment variable PROGRAM_DATA_FOLDER names, else "Program" in the user's documents; it can be set.
public static class Define
{
	private static string packageDataFolder;

	public static string PackageDataFolder
	{
		get
		{
			if (packageDataFolder == null)
			{
				packageDataFolder = Environment.GetEnvironmentVariable("PROGRAM_DATA_FOLDER");
				if (string.IsNullOrEmpty(packageDataFolder))
				{
					packageDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Program");
				}
			}
			return packageDataFolder;
		}
		set
		{
			packageDataFolder = value;
		}
	}
}
