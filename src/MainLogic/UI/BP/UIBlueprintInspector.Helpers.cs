using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

// The inspector's other half: its lists and sizes, and the checks and names its refresh works out.
public partial class UIBlueprintInspector
{
	public const float kFieldItemHeight = 30f;
	public const float kItemIconHeight = 40f;

	public static BlueprintData _tmp_header_bp = BlueprintData.CreateInstance();

	// example texts: [0] the author a pasted blueprint is signed with, [28] a new field's text
	public static string[] examples = Enumerable.Range(0, 29).Select(i => ("BP Example " + i).Translate()).ToArray();

	public List<string> out_files = new List<string>();

	// the zone year and whether the size was corrected: nothing works them out in this fragment
	[NonSerialized]
	public int? year;
	[NonSerialized]
	public bool? sizeCorrected;

	public string pathName
	{
		get { return newPath; }
	}

	public string GetTimeStr(long ticks)
	{
		// Negative ticks count as 0. TotalDays is cut to whole days: 1.5 days gives 1, 12, 0.
		TimeSpan age = TimeSpan.FromTicks(Math.Max(0L, ticks));
		return string.Format("Blueprint Age".Translate(), (int)age.TotalDays, age.Hours, age.Minutes);
	}

	// the save path is taken: another blueprint file is there
	public bool CheckSavePath()
	{
		// The blueprint's own file doesn't count; only a different path that exists does.
		return newPath != originalPath && File.Exists(newPath);
	}

	// a blank short text names nothing: the short text's error tip shows
	public bool CheckBlueprintKeySpelling(string text)
	{
		// True means an error: the text is null, empty or whitespace only.
		bool errored = string.IsNullOrWhiteSpace(text);
		shortTextErrorTip.SetActive(errored);
		shortTextErrorText.text = "Blueprint Short Text Error".Translate();
		return errored;
	}

	public string GetZoneName(int zoneIndex)
	{
		return "Zone".Translate() + " " + zoneIndex;
	}

	public string SanitizeFileName(string name)
	{
		foreach (char c in Path.GetInvalidFileNameChars())
		{
			// Each character the platform forbids becomes '_', and the result is then trimmed: "
			// a/b " gives "a_b.txt".
			name = name.Replace(c, '_');
		}
		return name.Trim() + BlueprintData.kExtension;
	}

	public int CalculateCustomFieldCount(BlueprintData bp)
	{
		return bp.customFields.Count;
	}

	public int CalculateBlueprintFieldCount(BlueprintData bp)
	{
		// With no external fields on the browser, they count as 0.
		return bp.customFields.Count + (browser.currentExternalFields?.Count ?? 0);
	}

	// writes each field as 5 bytes (kind: 1 custom, 2 external; its index)
	public unsafe void CalculateBlueprintFieldCount(BlueprintData bp, byte* buffer, out int offset)
	{
		offset = 0;
		foreach (UICustomDescEntryData field in bp.customFields.Concat(browser.currentExternalFields ?? new List<UICustomDescEntryData>()))
		{
			// Kind 1 for a custom field and 2 otherwise, then the int index, written unaligned.
			// The buffer needs 5 bytes per field, the layout GenerateNonceField reads.
			buffer[offset] = (byte)(bp.customFields.Contains(field) ? 1 : 2);
			*(int*)(buffer + offset + 1) = field.targetId;
			offset += 5;
		}
	}

	public UIBpFieldEntry GetFieldEntryItem(int index)
	{
		// Grows the pool by cloning the template until index exists; after that, entries are
		// reused.
		while (fieldEntryList.Count <= index)
		{
			UIBpFieldEntry entry = Instantiate(externalFieldEntry, externalFieldEntry.transform.parent);
			entry.onRemoveClick = CollectExternalFields;
			fieldEntryList.Add(entry);
		}
		return fieldEntryList[index];
	}

	public UIBlueprintComponentItem GetComponentItem(int index)
	{
		// Grows the pool the same way, cloning the prefab until index exists.
		while (componentItems.Count <= index)
		{
			componentItems.Add(Instantiate(componentPrefab, componentPrefab.transform.parent));
		}
		return componentItems[index];
	}
}
