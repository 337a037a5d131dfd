using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class BlueprintTests
{
	static string NewLibrary()
	{
		string root = Path.Combine(Path.GetTempPath(), "bp-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(root, "Walls"));
		Write(Path.Combine(root, "Walls", "Wall.txt"), "Wall", 2004, 1);
		Write(Path.Combine(root, "Smelter.txt"), "Smelter", 2005, 3);
		Write(Path.Combine(root, "Belt.txt"), "Belt", 2001, 2);
		UIBlueprintBrowser.libraryFolder = root;
		return root;
	}

	static void Write(string path, string shortDesc, int itemId, int count)
	{
		BlueprintData blueprint = BlueprintData.CreateInstance();
		blueprint.shortDesc = shortDesc;
		blueprint.icon0 = itemId;
		blueprint.data = Enumerable.Range(0, count).SelectMany(i => new[] { itemId, i * 2, 0 }).ToArray();
		blueprint.groups = new int[count];
		blueprint.SaveToFile(path);
	}

	static UIBlueprintFileItem Tile(Scene scene, string name)
	{
		UIBlueprintBrowser browser = scene.uiGame.blueprintBrowser;
		return browser.fileItems.Take(browser.fileItemCount).Single(item => item.shortName == name);
	}

	static void Click(Scene scene, Component target, int times = 1)
	{
		Vector3[] corners = new Vector3[4];
		((RectTransform)target.transform).GetWorldCorners(corners);
		scene.Run("move " + (corners[0].x + corners[2].x) / 2f + " " + (corners[0].y + corners[2].y) / 2f);
		for (int i = 0; i < times; i++)
		{
			scene.Run("down 0");
			scene.Run("up 0");
		}
	}

	[Fact]
	public void TheBrowserListsSelectsEntersAndLeavesFolders()
	{
		string root = NewLibrary();
		Scene scene = new Scene();
		scene.Run("blueprints");
		scene.Run("frames 10");
		UIBlueprintBrowser browser = scene.uiGame.blueprintBrowser;
		Assert.Equal(new[] { "Walls", "Belt", "Smelter" }, browser.fileItems.Take(browser.fileItemCount).Select(item => item.shortName));
		Assert.Equal("Smelter", Tile(scene, "Smelter").shortText.text);
		Assert.Equal("Blueprint Layout 0", Tile(scene, "Smelter").bgImage.sprite.name);
		Assert.True(Tile(scene, "Smelter").iconImage1.enabled);

		Click(scene, Tile(scene, "Smelter"));
		Assert.Same(Tile(scene, "Smelter"), browser.selectedItem);
		Assert.Equal(9, browser.currentBlueprint.data.Length);

		scene.Run("frames 30");
		Click(scene, Tile(scene, "Walls"), 2);
		Assert.Equal(Path.Combine(root, "Walls"), browser.currentDir);
		Assert.Equal(new[] { "..", "Wall" }, browser.fileItems.Take(browser.fileItemCount).Select(item => item.shortName));

		scene.Run("frames 30");
		Click(scene, Tile(scene, ".."), 2);
		Assert.Equal(root, browser.currentDir);
		Assert.Equal(3, browser.fileItemCount);
		Directory.Delete(root, true);
	}
}
