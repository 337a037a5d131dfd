using System.Diagnostics;
using System.IO;

namespace Util
{
	// Opens a folder in the system's file browser.
	public static class FolderOpener
	{
		public static void FolderOpen(string path)
		{
			if (!Directory.Exists(path))
			{
				throw new DirectoryNotFoundException(path);
			}
			// The shell opens the folder; with UseShellExecute false the path would be started as
			// a program.
			Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
		}
	}
}
