using System;
using System.Collections.Generic;
using System.IO;

// The base of the game's data tables (the proto sets). The tables ship as Resources/Protos.txt: a `[Name]` line starts
// a table, then one proto a line, its values tab-separated in the table's column order, the ID first.
public class Proto
{
	public int ID;

	public string Name;

	// the set of one table, in the file's order; fill reads a row's other columns into its proto
	protected static T[] LoadSet<T>(string table, Action<T, string[]> fill) where T : Proto, new()
	{
		List<T> set = new List<T>();
		using (StreamReader reader = new StreamReader(typeof(Proto).Assembly.GetManifestResourceStream("Protos.txt")))
		{
			bool inTable = false;
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				if (line.StartsWith("["))
				{
					inTable = line.StartsWith("[" + table + "]");
				}
				else if (inTable && line.Length > 0 && !line.StartsWith("#"))
				{
					string[] values = line.Split('\t');
					T proto = new T { ID = int.Parse(values[0]), Name = values[values.Length - 1] };
					fill(proto, values);
					set.Add(proto);
				}
			}
		}
		return set.ToArray();
	}
}
