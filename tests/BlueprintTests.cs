/*
 * Drives the blueprint browser and inspector through a Scene with text commands, then checks the
 * UI fields, the player controller state and the library files that result. NewLibrary builds a
 * fresh folder of three blueprint files under the temp path and points the static
 * UIBlueprintBrowser.libraryFolder at it, so each test calls it before making its Scene and
 * deletes the folder as its last step. Click moves the pointer to a component's centre and sends
 * press/release pairs. Inspect and InspectAndUse chain such clicks with frame waits to reach the
 * inspector.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class BlueprintTests
{
	/// <summary>
	/// Layout the tests rely on: a Walls folder holding Wall (one entry of item 2013), plus Smelter
	/// (three entries of item 2015) and Belt (two of item 2011) at the root.
	/// </summary>
	static string NewLibrary()
	{
		string root = Path.Combine(Path.GetTempPath(), "bp-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(root, "Walls"));
		Write(Path.Combine(root, "Walls", "Wall.txt"), "Wall", 2013, 1);
		Write(Path.Combine(root, "Smelter.txt"), "Smelter", 2015, 3);
		Write(Path.Combine(root, "Belt.txt"), "Belt", 2011, 2);
		UIBlueprintBrowser.libraryFolder = root;
		return root;
	}

	/// <summary>
	/// data holds count triples {itemId, i*2, 0}. For Smelter that is 2015,0,0 2015,2,0 2015,4,0,
	/// which is nine ints. Only icon0 and icon4 are set, so only those two icon images show.
	/// </summary>
	static void Write(string path, string shortDesc, int itemId, int count)
	{
		BlueprintData blueprint = BlueprintData.CreateInstance();
		blueprint.shortDesc = shortDesc;
		blueprint.icon0 = blueprint.icon4 = itemId;
		blueprint.data = Enumerable.Range(0, count).SelectMany(i => new[] { itemId, i * 2, 0 }).ToArray();
		blueprint.groups = new int[count];
		blueprint.SaveToFile(path);
	}

	/// <summary>
	/// Only the first fileItemCount tiles are in use; Single throws if no live tile has that name,
	/// or if more than one does.
	/// </summary>
	static UIBlueprintFileItem Tile(Scene scene, string name)
	{
		UIBlueprintBrowser browser = scene.uiGame.blueprintBrowser;
		return browser.fileItems.Take(browser.fileItemCount).Single(item => item.shortName == name);
	}

	/// <summary>
	/// GetWorldCorners fills bottom-left, top-left, top-right and bottom-right, so corners 0 and 2
	/// are opposite and their mean is the centre: (100, 50) and (300, 90) give move 200 70.
	/// </summary>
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

	/// <summary>
	/// Folders come before files, then Belt before Smelter. A single click selects Smelter and
	/// loads its nine ints; a double click on a folder, or on .., changes currentDir and relists
	/// the tiles.
	/// </summary>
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
		UIBlueprintFileItem smelter = Tile(scene, "Smelter");
		Assert.Equal((true, false, true), (smelter.iconImage0.enabled, smelter.iconImage1.enabled, smelter.iconImage4.enabled));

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

	static UIBlueprintInspector Inspect(Scene scene, string name)
	{
		scene.Run("blueprints");
		scene.Run("frames 10");
		Click(scene, Tile(scene, name));
		return scene.uiGame.blueprintBrowser.inspector;
	}

	// inspected, then opened by a double click: the blueprint is taken for use and the browser closes
	static UIBlueprintInspector InspectAndUse(Scene scene, string name)
	{
		UIBlueprintInspector inspector = Inspect(scene, name);
		scene.Run("frames 30");
		Click(scene, Tile(scene, name), 2);
		return inspector;
	}

	/// <summary>
	/// Smelter's three entries give the 3 in 3/3000. Saving under a new path moves the file, so
	/// Smelter.txt is gone and Smelter 2.txt holds the edited short text, whose typed backslash-t
	/// comes back as a space.
	/// </summary>
	[Fact]
	public void TheInspectorShowsEditsSavesAndDeletesABlueprint()
	{
		string root = NewLibrary();
		Scene scene = new Scene();
		UIBlueprintInspector inspector = Inspect(scene, "Smelter");
		Assert.Equal("3/3000", inspector.buildingCountText.text);
		Assert.Equal((2015, 3, true), (inspector.componentItems[0].itemId, inspector.componentItems[0].needCount, inspector.componentItems[0].gameObject.activeSelf));

		scene.Run("bpedit short Iron\\tline");
		Assert.Equal("Iron line", inspector.shortTextInput.text);
		scene.Run("bpedit path Smelter 2");
		Click(scene, inspector.saveChangesButton);
		string saved = Path.Combine(root, "Smelter 2.txt");
		Assert.False(File.Exists(Path.Combine(root, "Smelter.txt")));
		Assert.Equal("Iron line", BlueprintData.CreateFromFile(saved).shortDesc);
		Assert.Equal("Smelter 2", inspector.savePathInput.text);

		Click(scene, inspector.deleteButton);
		Assert.False(File.Exists(saved));
		Assert.False(inspector.active);
		Directory.Delete(root, true);
	}

	/// <summary>
	/// Smelter needs three of item 2015. With two given, one is short, hence x1 and no copy tool;
	/// after the second bpgive the paste begins, and another paste click ends it.
	/// </summary>
	[Fact]
	public void PastingIsRefusedForAMissingItemAndBegunWithEnough()
	{
		string root = NewLibrary();
		Scene scene = new Scene();
		UIBlueprintInspector inspector = InspectAndUse(scene, "Smelter");
		Assert.False(scene.uiGame.blueprintBrowser.isShowing);
		Assert.Same(inspector.blueprint, GameMain.mainPlayer.controller.currentBlueprintPaste);

		scene.Run("bpgive 2015 2");
		Click(scene, inspector.pasteButton);
		Assert.Equal("Not enough Smelter x1", scene.uiGame.messageBoxText);
		Assert.False(scene.uiGame.blueprintCopyTool.active);

		scene.Run("bpgive 2015 1");
		Click(scene, inspector.pasteButton);
		Assert.True(scene.uiGame.blueprintCopyTool.active);
		Assert.Same(inspector.blueprint, GameMain.mainPlayer.controller.blueprintPasteTool.blueprint);
		Assert.Equal(Path.Combine(root, "Smelter.txt"), BlueprintApplyData.sourceFileName);
		Click(scene, inspector.pasteButton);
		Assert.False(scene.uiGame.blueprintCopyTool.active);
		Directory.Delete(root, true);
	}

	/// <summary>
	/// With the copy tool on, the copy button shows and the paste button hides. Clicking copy opens
	/// the build menu and makes the inspected blueprint the paste target.
	/// </summary>
	[Fact]
	public void WithTheCopyToolOnTheCopyButtonMakesTheBlueprintThePasteTarget()
	{
		string root = NewLibrary();
		Scene scene = new Scene();
		UIBlueprintInspector inspector = InspectAndUse(scene, "Smelter");
		Assert.False(inspector.copyButton.gameObject.activeSelf);
		scene.Run("copytool on");
		Assert.True(inspector.copyButton.gameObject.activeSelf);
		Assert.False(inspector.pasteButton.gameObject.activeSelf);
		Click(scene, inspector.copyButton);
		Assert.True(scene.uiGame.buildMenuShown);
		Assert.Same(inspector.blueprint, GameMain.mainPlayer.controller.currentBlueprintPaste);
		scene.Run("copytool off");
		Assert.True(inspector.pasteButton.gameObject.activeSelf);
		Directory.Delete(root, true);
	}

	/// <summary>
	/// The C# literal is a backslash followed by n, not a line break. 601 characters are refused,
	/// leaving both the blueprint and the field text as they were, while exactly 600 are kept.
	/// </summary>
	[Fact]
	public void TheDescriptionStaysOnOneLineAndWithin600Characters()
	{
		string root = NewLibrary();
		Scene scene = new Scene();
		UIBlueprintInspector inspector = Inspect(scene, "Smelter");
		scene.Run("bpedit desc two\\nlines");
		Assert.Equal("two\\nlines", inspector.blueprint.desc);
		scene.Run("bpedit desc " + new string('a', 601));
		Assert.Equal("two\\nlines", inspector.blueprint.desc);
		Assert.Equal("two\\nlines", inspector.descTextInput.textComponent.text);
		scene.Run("bpedit desc " + new string('a', 600));
		Assert.Equal(600, inspector.blueprint.desc.Length);
		Directory.Delete(root, true);
	}

	/// <summary>
	/// Real line breaks are saved as backslash-n escapes, with \r\n giving just one, so the header
	/// still parses and the creatingTime written after them reads back as 5.
	/// </summary>
	[Fact]
	public void ALineBreakInATextKeepsTheRestOfTheHeader()
	{
		string path = Path.Combine(Path.GetTempPath(), "bp-test-" + Guid.NewGuid().ToString("N") + ".txt");
		BlueprintData blueprint = BlueprintData.CreateInstance();
		(blueprint.desc, blueprint.desc2, blueprint.creatingTime) = ("one\n\ntwo", "Ann\r\nBo", 5);
		blueprint.SaveToFile(path);
		blueprint.FromHeader(BlueprintData.ReadHeader(path));
		Assert.Equal(("one\\n\\ntwo", "Ann\\nBo", 5L), (blueprint.desc, blueprint.desc2, blueprint.creatingTime));
		File.Delete(path);
	}

	/// <summary>
	/// currentExternalFields is set before the inspector opens, and it is what saved.fields holds.
	/// onEndEdit is invoked by hand to commit v2, which lands in desc3. Removing item 2015,
	/// Smelter's only item, leaves no components.
	/// </summary>
	[Fact]
	public void TheInspectorsEditsLandOnTheBlueprintAndItsFile()
	{
		string root = NewLibrary();
		Scene scene = new Scene();
		scene.uiGame.blueprintBrowser.currentExternalFields = new List<UICustomDescEntryData> { new UICustomDescEntryData(7) };
		UIBlueprintInspector inspector = Inspect(scene, "Smelter");
		inspector.icon_picking_idx = 1;
		inspector.OnSignalPickerReturn(2012);
		Assert.Equal((2012, 0), (inspector.blueprint.icon1, inspector.blueprint.layout));
		inspector.customVersionTextInput.text = "v2";
		inspector.customVersionTextInput.onEndEdit.Invoke("v2");
		scene.Run("bpedit short Iron");
		Click(scene, inspector.saveChangesButton);
		BlueprintData saved = BlueprintData.CreateFromFile(Path.Combine(root, "Smelter.txt"));
		Assert.Equal((2012, "v2"), (saved.icon1, saved.desc3));
		Assert.Equal(new[] { 7 }, saved.fields);

		inspector.OnItemRemove(2015);
		Assert.Empty(inspector.blueprint.components);
		Directory.Delete(root, true);
	}
}
