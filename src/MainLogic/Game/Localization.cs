using System.Collections.Generic;
using System.IO;

// The game's string table: Translate() gives a key's text in the current language, or the key itself where the
// table has none. The table ships as Resources/Translations.txt, one `key<TAB>text` a line.
public static class Localization
{
	private static Dictionary<string, string> table;

	public static string Translate(this string key)
	{
		// Loaded on the first call only; later calls just look keys up.
		if (table == null)
		{
			table = new Dictionary<string, string>();
			using (StreamReader reader = new StreamReader(typeof(Localization).Assembly.GetManifestResourceStream("Translations.txt")))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					int tab = line.IndexOf('\t');
					// Lines with no tab or an empty key are skipped; a repeated key keeps its last
					// text.
					if (tab > 0)
					{
						table[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n");
					}
				}
			}
		}
		// A null key comes back as null.
		return key != null && table.TryGetValue(key, out string text) ? text : key;
	}
}
