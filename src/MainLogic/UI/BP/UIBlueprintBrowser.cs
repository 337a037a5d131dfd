using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

// The blueprint browser (UIBlueprintFileItem.cs holds its tile): one folder of the blueprint
// library at a time as tiles (`..` below the library's root, the sub-folders, the blueprint files); a click selects
// a tile (a blueprint file selected shows in the inspector), a double click opens it. It saves, deletes and hands on
// the blueprint inspected.
public class UIBlueprintBrowser : ManualBehaviour
{
	[SerializeField]
	public UIGame uiGame;
	[SerializeField]
	public RectTransform contentTrans;
	[SerializeField]
	public UIBlueprintFileItem fileItemPrefab;
	[SerializeField]
	public UIBlueprintInspector inspector;

	// the library: this setting, else Blueprint in the game's data folder (Define.PackageDataFolder)
	public static string libraryFolder;

	public const int kThumbnailSize = 128;

	[NonSerialized]
	public string currentDir;
	[NonSerialized]
	public List<UIBlueprintFileItem> fileItems = new List<UIBlueprintFileItem>();
	[NonSerialized]
	public int fileItemCount;
	[NonSerialized]
	public UIBlueprintFileItem selectedItem;
	[NonSerialized]
	public BlueprintData currentBlueprint;
	[NonSerialized]
	public string currentPath;
	[NonSerialized]
	public List<UICustomDescEntryData> currentExternalFields;

	// the file the blueprint is kept in while it is saved to its new path
	public static string temporaryPath
	{
		// The temporary file sits in the library root itself, so the root must exist before a
		// save.
		get { return Path.Combine(rootDir, "~temporary.tmp"); }
	}

	public static string rootDir
	{
		get
		{
			// Both rootDir and currentDir go through GetFullPath and trimming, so their plain
			// string comparisons in SetCurrentDirectory and OnBackParentDirClick match for the
			// same folder.
			string folder = libraryFolder ?? Path.Combine(Define.PackageDataFolder, "Blueprint");
			return Path.TrimEndingDirectorySeparator(Path.GetFullPath(folder));
		}
	}

	public bool isShowing
	{
		get { return active; }
	}

	public bool isLayoutSettingOpen
	{
		get { return inspector.settingPanel.active; }
	}

	public override void _OnOpen()
	{
		// Directory.GetDirectories throws on a missing folder. This creates the root first; an
		// existing one is left as it is.
		Directory.CreateDirectory(rootDir);
		// Reopening the browser shows the folder last listed, not the root.
		SetCurrentDirectory(currentDir ?? rootDir);
	}

	public override void _OnUpdate()
	{
		for (int i = 0; i < fileItemCount; i++)
		{
			fileItems[i]._Update();
		}
	}

	// lists a folder into tiles, eight a row
	public void SetCurrentDirectory(string dir)
	{
		// Normalising here lets a path ending in a separator, or given as "..", compare equal to
		// rootDir.
		currentDir = Path.TrimEndingDirectorySeparator(Path.GetFullPath(dir));
		selectedItem = null;
		int index = 0;
		// At the root there is no `..` tile, so the player cannot leave the library by tiles.
		if (currentDir != rootDir)
		{
			// Each tile goes in the slot one past the value SetItemLayout returns for the previous
			// one.
			index = GetFileItem(index).SetItemLayout(index, true, Path.GetDirectoryName(currentDir), "..") + 1;
		}
		// Folders come before files, and each group is sorted case-insensitively.
		foreach (string sub in Directory.GetDirectories(currentDir).OrderBy(s => s, StringComparer.OrdinalIgnoreCase))
		{
			index = GetFileItem(index).SetItemLayout(index, true, sub, Path.GetFileName(sub)) + 1;
		}
		foreach (string file in Directory.GetFiles(currentDir, "*" + BlueprintData.kExtension).OrderBy(s => s, StringComparer.OrdinalIgnoreCase))
		{
			UIBlueprintFileItem item = GetFileItem(index);
			index = item.SetItemLayout(index, false, file, Path.GetFileNameWithoutExtension(file)) + 1;
			// Only the header is read for a tile; the whole blueprint is loaded when it is
			// selected.
			BlueprintData header = BlueprintData.CreateInstance();
			header.FromHeader(BlueprintData.ReadHeader(file));
			item.SetThumbnailLayout(header);
		}
		// Tiles are pooled. Tiles past the listed ones are closed, not destroyed, and are reused
		// on the next listing.
		for (int i = 0; i < fileItems.Count; i++)
		{
			if (i < index)
			{
				// Tile i sits at column i % kColCount and row i / kColCount. y is negative, so
				// rows run downward from the content's top-left.
				int col = i % UIBlueprintFileItem.kColCount;
				int row = i / UIBlueprintFileItem.kColCount;
				fileItems[i].rectTrans.anchoredPosition = new Vector2(UIBlueprintFileItem.kMargin + col * (UIBlueprintFileItem.kWidth + UIBlueprintFileItem.kMargin),
					-(UIBlueprintFileItem.kMargin + row * (UIBlueprintFileItem.kHeight + UIBlueprintFileItem.kMargin)));
			}
			else
			{
				fileItems[i]._Close();
			}
		}
		// Only the first fileItemCount tiles are updated each frame.
		fileItemCount = index;
	}

	UIBlueprintFileItem GetFileItem(int index)
	{
		// The pool grows on demand and never shrinks.
		while (fileItems.Count <= index)
		{
			UIBlueprintFileItem item = Instantiate(fileItemPrefab, contentTrans);
			item.browser = this;
			item._Init();
			fileItems.Add(item);
		}
		// A pooled tile may have been closed by an earlier, longer listing.
		fileItems[index]._Open();
		return fileItems[index];
	}

	public void OnFileItemSelect(UIBlueprintFileItem item)
	{
		selectedItem = item;
		if (!item.isDirectory)
		{
			SetSelectedBlueprint(BlueprintData.CreateFromFile(item.fullPath), item.fullPath);
			inspector._Open();
			inspector.SetBlueprint(currentBlueprint, currentPath);
		}
	}

	public void OnNoticeChangeCurrentDir(string dirName)
	{
		// Path.Combine returns dirName as it is when it is rooted, so full paths also work here.
		SetCurrentDirectory(Path.Combine(currentDir, dirName));
	}

	public void OnBackParentDirClick()
	{
		if (currentDir != rootDir)
		{
			SetCurrentDirectory(Path.GetDirectoryName(currentDir));
		}
	}

	// opens a blueprint (its first click mostly selected it already): it is taken for use
	public void OnFileItemDoubleSelect(string fullPath)
	{
		// A blueprint already selected by the first click is not read again.
		if (fullPath != currentPath)
		{
			SetSelectedBlueprint(BlueprintData.CreateFromFile(fullPath), fullPath);
		}
		UseCurrentBlueprint();
	}

	public void SetSelectedBlueprint(BlueprintData blueprint, string fullPath)
	{
		currentBlueprint = blueprint;
		currentPath = fullPath;
	}

	// the player's controller pastes the current blueprint; the browser closes
	public void UseCurrentBlueprint()
	{
		uiGame.gameData.mainPlayer.controller.currentBlueprintPaste = currentBlueprint;
		_Close();
	}

	public void OnCopyClick()
	{
		UseCurrentBlueprint();
	}

	public void UnInspectCurrent()
	{
		inspector._Close();
		SetSelectedBlueprint(null, null);
	}

	public void RefreshAll()
	{
		SetCurrentDirectory(currentDir ?? rootDir);
	}

	// a blueprint's extension (its custom fields) onto another
	public void PreprocessLoadExtension(BlueprintData target, BlueprintData source)
	{
		// The list is new, but its entries are the same ones the source holds.
		target.customFields = new List<UICustomDescEntryData>(source.customFields);
	}

	public void SaveCurrentBluePrintToTemporaryFile()
	{
		currentBlueprint.SaveToFile(temporaryPath);
	}

	public string SaveCurrentBluePrintInternal(ref List<string> outFiles, string fullPath)
	{
		// The temporary file is deleted only after the save to fullPath returns. If that save
		// throws, the temporary file is left in place.
		currentBlueprint.SaveToFile(fullPath);
		currentBlueprint.filePath = currentPath = fullPath;
		outFiles.Add(fullPath);
		File.Delete(temporaryPath);
		// Relisting clears selectedItem.
		RefreshAll();
		return fullPath;
	}

	public void SaveCurrentBluePrint(List<string> outFiles)
	{
		SaveCurrentBluePrintInternal(ref outFiles, currentPath);
	}

	public void DeleteCurrBlueprint(bool showDialog, bool quitInspect, bool refreshBrowser = true)
	{
		// currentPath must be set. The message shows the name of the file just removed.
		File.Delete(currentPath);
		if (showDialog)
		{
			uiGame.ShowMessageBox("Blueprint Deleted".Translate(), Path.GetFileNameWithoutExtension(currentPath), null, null);
		}
		if (quitInspect)
		{
			UnInspectCurrent();
		}
		if (refreshBrowser)
		{
			RefreshAll();
		}
	}

	static Texture2D thumbnailTexture;

	// the thumbnail of a blueprint's layout: a blank picture (nothing is drawn), named after the layout
	public static Sprite CreateThumbnail(BlueprintData blueprint)
	{
		// One texture, created on the first call, backs every thumbnail sprite.
		thumbnailTexture = thumbnailTexture ?? new Texture2D(kThumbnailSize, kThumbnailSize);
		Sprite sprite = Sprite.Create(thumbnailTexture, new Rect(0f, 0f, kThumbnailSize, kThumbnailSize), new Vector2(0.5f, 0.5f));
		sprite.name = "Blueprint Layout " + blueprint.layout;
		return sprite;
	}
}
