using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

// A blueprint: its header (short text, layout, icons, descriptions, creation time; the thumbnail drawn from them) and
// its data (the buildings). The file is plain text, one `key<TAB>value` a line: the header, a blank line, the data; a
// line break in a text is written `\n`, as the inspector writes one in a description.
public class BlueprintData
{
	public const string kExtension = ".txt";

	public string filePath;

	public Sprite thumbnail;

	public int layout;

	public int icon0;

	public int icon1;

	public int icon2;

	public int icon3;

	public int icon4;

	public string shortDesc = "";

	public string desc = "";

	public string desc2 = "";

	public string desc3 = "";

	public long creatingTime;

	// the buildings, three ints each: item id, x, y
	public int[] data = new int[0];

	// the area of each building, and the area that the cursor holds when pasting
	public int[] groups = new int[0];

	public int cursorTargetArea;

	public const int kMaxBuildCount = 3000;

	public const int kReformTypeCount = 32;

	// the back materials (the blueprint's backing of foundations) and how many of them are used (-1: none)
	public bool hasBackMats;

	public int usedBackMats = -1;

	// the reforms (decals and the like) that the blueprint makes, a count for each reform type
	public int[] bricks = new int[kReformTypeCount];

	// the custom fields, and the values of the fields written with it
	public List<UICustomDescEntryData> customFields = new List<UICustomDescEntryData>();

	public int[] fields = new int[0];

	// what the inspector worked out: the build cost (BlueprintCost) and the building count
	public int[] components = new int[0];

	public int buildingCount;

	public int maxBuildCount
	{
		get { return kMaxBuildCount; }
	}

	public static BlueprintData CreateInstance()
	{
		return new BlueprintData();
	}

	public UICustomDescEntryData AddField(int fieldIndex)
	{
		UICustomDescEntryData field = new UICustomDescEntryData(fieldIndex);
		customFields.Add(field);
		return field;
	}

	public void RemoveField(int fieldIndex)
	{
		customFields.RemoveAll(field => field.targetId == fieldIndex);
	}

	public static BlueprintData CreateFromFile(string path)
	{
		BlueprintData blueprint = CreateInstance();
		// Reads the whole file, so the building lines after the blank one load too, not just the
		// header.
		blueprint.FromHeader(File.ReadAllText(path));
		blueprint.filePath = path;
		return blueprint;
	}

	// the header of a blueprint file: its lines up to the first blank one; null when there is no such file
	public static string ReadHeader(string path)
	{
		// Null marks a missing file, as distinct from a file whose first line is blank.
		if (!File.Exists(path))
		{
			return null;
		}
		StringBuilder header = new StringBuilder();
		// TakeWhile stops at the first empty line; each kept line gets its '\n' back, since
		// ReadLines drops the break.
		foreach (string line in File.ReadLines(path).TakeWhile(line => line.Length > 0))
		{
			header.Append(line).Append('\n');
		}
		return header.ToString();
	}

	// takes the header's values (the data too, when the text holds it)
	public void FromHeader(string header)
	{
		// Header values are reset first, so a key the text lacks reads as 0 or empty rather than
		// as the last file's value.
		layout = icon0 = icon1 = icon2 = icon3 = icon4 = 0;
		shortDesc = desc = desc2 = desc3 = "";
		creatingTime = 0;
		List<int> buildings = new List<int>();
		List<int> areas = new List<int>();
		// A null header reads as no lines, leaving the reset values.
		foreach (string line in (header ?? "").Split('\n'))
		{
			int tab = line.IndexOf('\t');
			string value = tab < 0 ? "" : line.Substring(tab + 1);
			// Parts that are not ints are dropped: "4 x 7" gives [4, 7].
			int[] ints = value.Split(' ').Where(s => int.TryParse(s, out _)).Select(int.Parse).ToArray();
			// A line with no tab, a blank line included, gets an empty key; no case matches it, so
			// it is skipped.
			switch (tab < 0 ? "" : line.Substring(0, tab))
			{
				// A key whose value has fewer ints than its case reads throws
				// IndexOutOfRangeException.
				case "layout": layout = ints[0]; break;
				// Four icons are required; a missing fifth reads as 0.
				case "icons": icon0 = ints[0]; icon1 = ints[1]; icon2 = ints[2]; icon3 = ints[3]; icon4 = ints.ElementAtOrDefault(4); break;
				case "shortDesc": shortDesc = value; break;
				case "desc": desc = value; break;
				case "desc2": desc2 = value; break;
				case "desc3": desc3 = value; break;
				// long.Parse throws on a value that is not a whole number; the int keys drop such
				// parts instead.
				case "creatingTime": creatingTime = long.Parse(value); break;
				case "cursorTargetArea": cursorTargetArea = ints[0]; break;
				// "building\t12 3 4 1" adds 12, 3, 4 to the data and 1 to the areas, keeping three
				// ints per area.
				case "building": buildings.AddRange(ints.Take(3)); areas.Add(ints[3]); break;
				case "backMats": hasBackMats = ints[0] != 0; usedBackMats = ints[1]; break;
				case "bricks": bricks = ints; break;
				case "fields": fields = ints; break;
				// The text is whatever follows the value's first space: "2 Power use" makes field
				// 2 with "Power use". With no space, the whole value is kept.
				case "field": AddField(ints[0]).texts[0] = value.Substring(value.IndexOf(' ') + 1); break;
			}
		}
		// Replaced only when a building line was read, so a header-only text keeps the buildings
		// already held.
		if (areas.Count > 0)
		{
			data = buildings.ToArray();
			groups = areas.ToArray();
		}
		thumbnail = UIBlueprintBrowser.CreateThumbnail(this);
	}

	public void SaveToFile(string path)
	{
		StringBuilder text = new StringBuilder();
		text.Append("layout\t").Append(layout).Append('\n');
		text.Append("icons\t").Append(icon0).Append(' ').Append(icon1).Append(' ').Append(icon2).Append(' ').Append(icon3).Append(' ').Append(icon4).Append('\n');
		// ReplaceLineEndings turns each line break into a literal \n, so the text stays on its one
		// line.
		text.Append("shortDesc\t").Append(shortDesc.ReplaceLineEndings("\\n")).Append('\n');
		text.Append("desc\t").Append(desc.ReplaceLineEndings("\\n")).Append('\n');
		text.Append("desc2\t").Append(desc2.ReplaceLineEndings("\\n")).Append('\n');
		text.Append("desc3\t").Append(desc3.ReplaceLineEndings("\\n")).Append('\n');
		// The blank line after creatingTime ends the header. Keys written before it are what
		// ReadHeader returns; those after it are not.
		text.Append("creatingTime\t").Append(creatingTime).Append("\n\n");
		text.Append("cursorTargetArea\t").Append(cursorTargetArea).Append('\n');
		text.Append("backMats\t").Append(hasBackMats ? 1 : 0).Append(' ').Append(usedBackMats).Append('\n');
		text.Append("bricks\t").Append(string.Join(" ", bricks)).Append('\n');
		text.Append("fields\t").Append(string.Join(" ", fields)).Append('\n');
		foreach (UICustomDescEntryData field in customFields)
		{
			text.Append("field\t").Append(field.targetId).Append(' ').Append(field.texts[0]).Append('\n');
		}
		// groups drives the loop, so data must hold three ints per group, 3 * groups.Length in
		// all.
		for (int i = 0; i < groups.Length; i++)
		{
			text.Append("building\t").Append(data[i * 3]).Append(' ').Append(data[i * 3 + 1]).Append(' ').Append(data[i * 3 + 2]).Append(' ').Append(groups[i]).Append('\n');
		}
		File.WriteAllText(path, text.ToString());
	}
}
