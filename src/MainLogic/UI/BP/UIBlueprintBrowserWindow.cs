using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

// The blueprint browser (UIBlueprintBrowser.cs holds its tile, UIBlueprintFileItem): one folder of the blueprint
// library at a time as tiles (`..` below the library's root, the sub-folders, the blueprint files); a click selects
// a tile, a double click opens it.
public class UIBlueprintBrowser : ManualBehaviour
{
	[SerializeField]
	public UIGame uiGame;
	[SerializeField]
	public RectTransform contentTrans;
	[SerializeField]
	public UIBlueprintFileItem fileItemPrefab;

	// the library: this setting, else the environment's PROGRAM_BLUEPRINT_FOLDER, else Blueprint in the game's data folder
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

	public static string rootDir
	{
		get
		{
			string folder = libraryFolder ?? Environment.GetEnvironmentVariable("PROGRAM_BLUEPRINT_FOLDER")
				?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Program", "Blueprint");
			return Path.TrimEndingDirectorySeparator(Path.GetFullPath(folder));
		}
	}

	public bool isShowing
	{
		get { return active; }
	}

	public override void _OnOpen()
	{
		Directory.CreateDirectory(rootDir);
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
		currentDir = Path.TrimEndingDirectorySeparator(Path.GetFullPath(dir));
		selectedItem = null;
		int index = 0;
		if (currentDir != rootDir)
		{
			index = GetFileItem(index).SetItemLayout(index, true, Path.GetDirectoryName(currentDir), "..") + 1;
		}
		foreach (string sub in Directory.GetDirectories(currentDir).OrderBy(s => s, StringComparer.OrdinalIgnoreCase))
		{
			index = GetFileItem(index).SetItemLayout(index, true, sub, Path.GetFileName(sub)) + 1;
		}
		foreach (string file in Directory.GetFiles(currentDir, "*" + BlueprintData.kExtension).OrderBy(s => s, StringComparer.OrdinalIgnoreCase))
		{
			UIBlueprintFileItem item = GetFileItem(index);
			index = item.SetItemLayout(index, false, file, Path.GetFileNameWithoutExtension(file)) + 1;
			BlueprintData header = BlueprintData.CreateInstance();
			header.FromHeader(BlueprintData.ReadHeader(file));
			item.SetThumbnailLayout(header);
		}
		for (int i = 0; i < fileItems.Count; i++)
		{
			if (i < index)
			{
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
		fileItemCount = index;
	}

	UIBlueprintFileItem GetFileItem(int index)
	{
		while (fileItems.Count <= index)
		{
			UIBlueprintFileItem item = Instantiate(fileItemPrefab, contentTrans);
			item.browser = this;
			item._Init();
			fileItems.Add(item);
		}
		fileItems[index]._Open();
		return fileItems[index];
	}

	public void OnFileItemSelect(UIBlueprintFileItem item)
	{
		selectedItem = item;
		if (!item.isDirectory)
		{
			SetSelectedBlueprint(BlueprintData.CreateFromFile(item.fullPath), item.fullPath);
		}
	}

	public void OnNoticeChangeCurrentDir(string dirName)
	{
		SetCurrentDirectory(Path.Combine(currentDir, dirName));
	}

	public void OnBackParentDirClick()
	{
		if (currentDir != rootDir)
		{
			SetCurrentDirectory(Path.GetDirectoryName(currentDir));
		}
	}

	// opens a blueprint: takes it for use and leaves the browser
	public void OnFileItemDoubleSelect(string fullPath)
	{
		SetSelectedBlueprint(BlueprintData.CreateFromFile(fullPath), fullPath);
		_Close();
	}

	public void SetSelectedBlueprint(BlueprintData blueprint, string fullPath)
	{
		currentBlueprint = blueprint;
		currentPath = fullPath;
	}

	// the thumbnail of a blueprint's layout: a blank picture (nothing is drawn), named after the layout
	public static Sprite CreateThumbnail(BlueprintData blueprint)
	{
		Sprite sprite = Sprite.Create(new Texture2D(kThumbnailSize, kThumbnailSize), new Rect(0f, 0f, kThumbnailSize, kThumbnailSize), new Vector2(0.5f, 0.5f));
		sprite.name = "Blueprint Layout " + blueprint.layout;
		return sprite;
	}
}
