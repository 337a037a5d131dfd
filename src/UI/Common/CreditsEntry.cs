using System.Collections.Generic;
using System.IO;
using UnityEngine;

// A page of the credits: its title, subtitle, the works credited and an image
public class CreditsEntry
{
	// the pages in the order they roll, as Resources/Credits.txt lists them; with the first one empty the roll is short
	public static CreditsEntry[] entries = Load("entry");

	public string title;

	public string subtitle;

	public string works;

	public Texture image;

	// the lines of one kind in Resources/Credits.txt: `kind<TAB>title<TAB>subtitle<TAB>works`
	internal static CreditsEntry[] Load(string kind)
	{
		List<CreditsEntry> list = new List<CreditsEntry>();
		// If the assembly has no resource by this name the stream is null and the StreamReader
		// constructor throws, inside the static initializer.
		using (StreamReader reader = new StreamReader(typeof(CreditsEntry).Assembly.GetManifestResourceStream("Credits.txt")))
		{
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				// A literal \n in the file becomes a line break before splitting. A line with
				// other than four cells is skipped, so a tab inside a cell drops it.
				string[] cells = line.Replace("\\n", "\n").Split('\t');
				if (cells.Length == 4 && cells[0] == kind)
				{
					list.Add(new CreditsEntry { title = cells[1], subtitle = cells[2], works = cells[3] });
				}
			}
		}
		return list.ToArray();
	}
}
