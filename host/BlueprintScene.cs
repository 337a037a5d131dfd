/*
 * Builds the blueprint browser and inspector under the game UI and registers the console commands
 * that drive them. BuildBlueprintWindows makes the browser and a hidden file-item prefab, then
 * calls BuildBlueprintInspector to make the inspector with its own hidden prefabs. It stores the
 * browser on uiGame and the inspector on the browser, which is the chain every command reads
 * through (scene.uiGame.blueprintBrowser.inspector). Every command except `copytool` and `bpgive`
 * ends in PrintBlueprints, which writes the file tiles, the inspector fields, any message box and
 * the paste state to the console.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The blueprint browser and inspector as the game's scene holds them (the prefabs inside them), and the input lines
// that stand for the game opening the browser (`blueprints [FOLDER]`), for pasting text into an inspector field
// (`bpedit`), for items reaching the player's package (`bpgive`), and for looking at them (`bpshow`).
public partial class Scene
{
	void BuildBlueprintWindows()
	{
		// The browser is 900x600, centred 300 pixels left of the screen centre, and its content
		// area covers it exactly from its top-left corner.
		UIBlueprintBrowser browser = Part<UIBlueprintBrowser>(uiGame.transform, "Blueprint Browser", -300f, 0f, 900f, 600f, Centre);
		browser.uiGame = uiGame;
		browser.contentTrans = Part<RectTransform>(browser.transform, "Content", 0f, 0f, 900f, 600f, TopLeft);
		// The file item is built once as a template; Place pins it top-left at the item's kWidth x
		// kHeight size.
		UIBlueprintFileItem item = Child<UIBlueprintFileItem>(browser.transform, "File Item");
		item.rectTrans = Place(item, TopLeft, Vector2.zero, new Vector2(UIBlueprintFileItem.kWidth, UIBlueprintFileItem.kHeight));
		item.bgImage = item.gameObject.AddComponent<Image>();
		item.button = item.gameObject.AddComponent<Button>();
		// The game's UIButton wrapper is given the plain Button on the same object.
		item.uibutton = item.gameObject.AddComponent<UIButton>();
		item.uibutton.button = item.button;
		item.shortText = Child<Text>(item.transform, "Short Text");
		// The five icon images don't take raycasts, so pointer hits go to the item's own
		// background Image and button rather than to the icons on top of it.
		Image[] icons = new Image[5];
		for (int i = 0; i < 5; i++)
		{
			icons[i] = Child<Image>(item.transform, "Icon " + i);
			icons[i].raycastTarget = false;
		}
		(item.iconImage0, item.iconImage1, item.iconImage2, item.iconImage3, item.iconImage4) = (icons[0], icons[1], icons[2], icons[3], icons[4]);
		item.shortText.raycastTarget = false;
		item.browser = browser;
		// The template stays inactive and is reached only through fileItemPrefab, so it never
		// shows as a tile itself.
		item.gameObject.SetActive(false);
		browser.fileItemPrefab = item;
		browser.gameObject.SetActive(false);
		// This must be set before any command runs, since every handler finds the browser through
		// scene.uiGame.blueprintBrowser.
		uiGame.blueprintBrowser = browser;
		// The inspector is built after the browser because it is given the browser as its owner.
		browser.inspector = BuildBlueprintInspector(browser);

		// `blueprints` alone reopens the browser where it already is; with words after it, those
		// words become the library folder.
		commands["blueprints"] = (scene, words) =>
		{
			UIBlueprintBrowser browser = scene.uiGame.blueprintBrowser;
			if (words.Length > 1)
			{
				// the browser opens anew on that library, at its root
				browser._Close();
				// The words after the command name are rejoined with single spaces, so `blueprints
				// My Prints` sets the static libraryFolder to "My Prints".
				UIBlueprintBrowser.libraryFolder = string.Join(" ", words.Skip(1));
				browser.currentDir = null;
			}
			// Opening happens in both branches, so a plain `blueprints` shows the folder already
			// current.
			browser._Open();
			PrintBlueprints(scene);
		};
		commands["bpshow"] = (scene, words) => PrintBlueprints(scene);
		// copytool on|off: the player takes up the blueprint copy tool, selecting an area on the planet, or puts it down
		commands["copytool"] = (scene, words) =>
		{
			// Only the exact word "on" opens the tool; any other second word closes it.
			if (words[1] == "on")
			{
				scene.uiGame.blueprintCopyTool._OnOpen();
			}
			else
			{
				scene.uiGame.blueprintCopyTool._OnClose();
			}
		};
		// bpgive ITEM COUNT: both numbers are cast to int, which truncates toward zero, so "3.7"
		// adds 3.
		commands["bpgive"] = (scene, words) => GameMain.mainPlayer.package.AddItem((int)Number(words[1]), (int)Number(words[2]));
		commands["bpedit"] = (scene, words) =>
		{
			UIBlueprintInspector inspector = scene.uiGame.blueprintBrowser.inspector;
			// "short", "desc" and "author" pick their fields; any other word, such as "path",
			// falls through to the save path field.
			InputField input = words[1] == "short" ? inspector.shortTextInput : words[1] == "desc" ? inspector.descTextInput
				: words[1] == "author" ? inspector.authorTextInput : inspector.savePathInput;
			// Literal backslash-t and backslash-n in the command line become a tab and a newline,
			// so `bpedit desc one\ntwo` sets two lines.
			input.text = string.Join(" ", words.Skip(2)).Replace("\\t", "\t").Replace("\\n", "\n");
			// Setting InputField.text from code does not raise onEndEdit, so it is invoked by hand
			// to run the field's end-of-edit handlers as a typed edit would.
			input.onEndEdit.Invoke(input.text);
		};
	}

	/// <summary>
	/// Builds the inspector 500 pixels right of the screen centre, 460x1000, laid out in rows from
	/// its top-left corner. Part takes y signed, so rows going down are negative; Label takes y
	/// positive and negates it, so Label at 250 and Part at -250 (the save path error tip) share a
	/// row. The inspector and its prefabs are left inactive.
	/// </summary>
	UIBlueprintInspector BuildBlueprintInspector(UIBlueprintBrowser browser)
	{
		UIBlueprintInspector inspector = Child<UIBlueprintInspector>(uiGame.transform, "Blueprint Inspector");
		Transform t = inspector.transform;
		inspector.rectTrans = Place(t, Centre, new Vector2(500f, 0f), new Vector2(460f, 1000f));
		(inspector.uiGame, inspector.browser) = (uiGame, browser);
		inspector.thumbImage = Part<Image>(t, "Thumb", 10f, -10f, 128f, 128f, TopLeft);
		inspector.thumbShortText = Label(t, "Thumb Text", 10f, 140f, 128f);
		Image[] icons = new Image[5];
		for (int i = 0; i < 5; i++)
		{
			icons[i] = Part<Image>(t, "Thumb Icon " + i, 10f + i * 26f, -165f, 24f, 24f, TopLeft);
		}
		(inspector.thumbIconImage0, inspector.thumbIconImage1, inspector.thumbIconImage2, inspector.thumbIconImage3, inspector.thumbIconImage4) = (icons[0], icons[1], icons[2], icons[3], icons[4]);
		inspector.thumbLayoutCombo = WidgetComboBox(t, "Layout Combo", 300f, -10f, 150f, 30f, TopLeft);
		// Only the InputField is kept for the save path; the other text fields keep both their
		// UIInputField and its InputField.
		inspector.savePathInput = Field<UIInputField>(Part<Image>(t, "Save Path", 150f, -50f, 300f, 30f, TopLeft), f => Label(f, "Text", 0f, 0f, 300f)).GetComponent<InputField>();
		inspector.shortUIInput = Field<UIInputField>(Part<Image>(t, "Short Text", 150f, -90f, 300f, 30f, TopLeft), f => Label(f, "Text", 0f, 0f, 300f));
		inspector.shortTextInput = inspector.shortUIInput.GetComponent<InputField>();
		inspector.authorUIInput = Field<UIInputField>(Part<Image>(t, "Author", 150f, -130f, 300f, 30f, TopLeft), f => Label(f, "Text", 0f, 0f, 300f));
		inspector.authorTextInput = inspector.authorUIInput.GetComponent<InputField>();
		inspector.customVersionUIInput = Field<UIInputField>(Part<Image>(t, "Custom Version", 150f, -170f, 300f, 30f, TopLeft), f => Label(f, "Text", 0f, 0f, 300f));
		inspector.customVersionTextInput = inspector.customVersionUIInput.GetComponent<InputField>();
		inspector.descUIInput = Field<UIInputField>(Part<Image>(t, "Description", 10f, -210f, 440f, 30f, TopLeft), f => Label(f, "Text", 0f, 0f, 440f));
		inspector.descTextInput = inspector.descUIInput.GetComponent<InputField>();
		// Label y 250 lands on the same row as the save path error tip placed at -250 just below.
		inspector.savePathStateText = Label(t, "Save Path State", 10f, 250f, 440f);
		inspector.savePathErrorTip = Part<RectTransform>(t, "Save Path Error", 10f, -250f, 440f, 24f, TopLeft).gameObject;
		inspector.savePathErrorText = Label(inspector.savePathErrorTip.transform, "Text", 0f, 0f, 440f);
		inspector.shortTextErrorTip = Part<RectTransform>(t, "Short Text Error", 150f, -115f, 300f, 24f, TopLeft).gameObject;
		inspector.shortTextErrorText = Label(inspector.shortTextErrorTip.transform, "Text", 0f, 0f, 300f);
		inspector.descTextErrorTip = Part<RectTransform>(t, "Description Error", 10f, -235f, 440f, 24f, TopLeft).gameObject;
		// The three error tips start hidden.
		inspector.savePathErrorTip.SetActive(false);
		inspector.shortTextErrorTip.SetActive(false);
		inspector.descTextErrorTip.SetActive(false);
		inspector.creationVersionText = Label(t, "Creation Version", 10f, 280f, 440f);
		inspector.creationTimeText = Label(t, "Creation Time", 10f, 305f, 440f);
		inspector.shareCodeText = Label(t, "Share Code", 10f, 330f, 440f);
		inspector.shareLengthText = Label(t, "Share Length", 10f, 355f, 440f);
		inspector.buildingCountText = Label(t, "Building Count", 10f, 380f, 200f);
		inspector.tipButton2 = Button<UIButton>(Part<Image>(t, "Tip", 230f, -380f, 100f, 30f, TopLeft), f => Label(f, "Text", 0f, 0f, 100f));
		inspector.addFieldBtn = Button<UIButton>(Part<Image>(t, "Add Field", 340f, -380f, 100f, 30f, TopLeft), f => Label(f, "Text", 0f, 0f, 100f));
		inspector.fieldLimitTipText = Label(t, "Field Limit Tip", 10f, 830f, 440f);
		inspector.contentTrans = Part<RectTransform>(t, "Components", 10f, -410f, 440f, 380f, TopLeft);
		// The component row template is laid out at the top of the components area and then
		// hidden; it is reached through componentPrefab.
		UIBlueprintComponentItem component = Part<UIBlueprintComponentItem>(inspector.contentTrans, "Component", 0f, 0f, 440f, UIBlueprintComponentItem.kHeight, TopLeft);
		component.rectTrans = (RectTransform)component.transform;
		component.small = Part<Image>(component.transform, "Small", 0f, 0f, 40f, 40f, TopLeft);
		component.big = Part<Image>(component.transform, "Big", 0f, 0f, 48f, 48f, TopLeft);
		component.countText = Label(component.transform, "Count", 60f, 10f, 100f);
		component.descTrans = Part<RectTransform>(component.transform, "Description", 170f, -10f, 200f, 24f, TopLeft);
		component.oldBar = Part<Slider>(component.transform, "Bar", 380f, -10f, 60f, 10f, TopLeft);
		component.gameObject.SetActive(false);
		inspector.componentPrefab = component;
		// The two reform items sit at x 10 and 60 on the row at y -795 that BuildReformItem uses.
		inspector.decalReform = BuildReformItem(inspector, "Decal Reform", 10f);
		inspector.undecalReform = BuildReformItem(inspector, "Undecal Reform", 60f);
		inspector.reformCountText = Label(t, "Reform Count", 120f, 805f, 300f);
		inspector.externalFieldEntry = Part<UIBpFieldEntry>(t, "Field Entry", 10f, -830f, 430f, UIBlueprintInspector.kFieldItemHeight, TopLeft);
		inspector.externalFieldEntry.rectTrans = (RectTransform)inspector.externalFieldEntry.transform;
		inspector.externalFieldEntry.text = Label(inspector.externalFieldEntry.transform, "Text", 0f, 0f, 430f);
		inspector.externalFieldEntry.gameObject.SetActive(false);
		RectTransform copyGroup = Part<RectTransform>(t, "Copy Group", 10f, -860f, 100f, 30f, TopLeft);
		// The label callback also stores each Text on the inspector, so copyBtnText and the others
		// get the caption made for that button.
		inspector.copyButton = Button<Button>(Part<Image>(copyGroup, "Copy", 0f, 0f, 100f, 30f, TopLeft), f => inspector.copyBtnText = Label(f, "Text", 0f, 0f, 100f));
		inspector.copyBtnTrans = (RectTransform)inspector.copyButton.transform;
		inspector.pasteButton = Button<Button>(Part<Image>(t, "Paste", 120f, -860f, 100f, 30f, TopLeft), f => inspector.pasteBtnText = Label(f, "Text", 0f, 0f, 100f));
		inspector.pasteOnlyFacilityButton = Button<Button>(Part<Image>(t, "Only Facility", 230f, -860f, 100f, 30f, TopLeft), f => inspector.pasteOnlyFacilityBtnText = Label(f, "Text", 0f, 0f, 100f));
		inspector.saveButton = Button<Button>(Part<Image>(t, "Save", 340f, -860f, 100f, 30f, TopLeft), f => Label(f, "Text", 0f, 0f, 100f));
		// saveBtnText and saveBtnTrans both come from the Save Changes button, not from the Save
		// button above it.
		inspector.saveChangesButton = Button<Button>(Part<Image>(t, "Save Changes", 10f, -910f, 100f, 30f, TopLeft), f => inspector.saveBtnText = Label(f, "Text", 0f, 0f, 100f));
		inspector.deleteButton = Button<Button>(Part<Image>(t, "Delete", 120f, -910f, 100f, 30f, TopLeft), f => inspector.deleteBtnText = Label(f, "Text", 0f, 0f, 100f));
		inspector.resetButton = Button<Button>(Part<Image>(t, "Reset", 230f, -910f, 100f, 30f, TopLeft), f => Label(f, "Text", 0f, 0f, 100f));
		inspector.quitButton = Button<Button>(Part<Image>(t, "Quit", 340f, -910f, 100f, 30f, TopLeft), f => Label(f, "Text", 0f, 0f, 100f));
		inspector.useButton = Button<Button>(Part<Image>(t, "Use", 10f, -955f, 100f, 30f, TopLeft), f => Label(f, "Text", 0f, 0f, 100f));
		(inspector.pasteBtnTrans, inspector.pasteOnlyFacilityBtnTrans) = ((RectTransform)inspector.pasteButton.transform, (RectTransform)inspector.pasteOnlyFacilityButton.transform);
		(inspector.saveBtnTrans, inspector.deleteBtnTrans) = ((RectTransform)inspector.saveChangesButton.transform, (RectTransform)inspector.deleteButton.transform);
		(inspector.buildingCountNormalColor, inspector.buildingCountExceedColor) = (Color.white, Color.red);
		(inspector.buildingPathNormalColor, inspector.buildingPathWarningColor) = (Color.white, Color.yellow);
		inspector.settingPanel = Part<UIBlueprintSettingPanel>(t, "Layout Settings", 0f, 0f, 460f, 400f, TopLeft);
		inspector.settingPanel.titleText = Label(inspector.settingPanel.transform, "Title", 10f, 10f, 300f);
		inspector.settingPanel.gameObject.SetActive(false);
		// signalResPrefab is a static field on UIItemup, set here as a hidden child of the
		// inspector.
		UIItemup.signalResPrefab = Part<UIResCountIcon>(t, "Signal Icon", 0f, 0f, 40f, 40f, TopLeft);
		UIItemup.signalResPrefab.gameObject.SetActive(false);
		inspector.gameObject.SetActive(false);
		return inspector;
	}

	/// <summary>
	/// Makes one reform item as a button at x on the row at y -795. count holds the Text the label
	/// callback makes and is then stored as the item's countText.
	/// </summary>
	static UIBlueprintReformItem BuildReformItem(UIBlueprintInspector inspector, string name, float x)
	{
		Text count = null;
		UIButton button = Button<UIButton>(Part<Image>(inspector.transform, name, x, -795f, UIBlueprintReformItem.kWidth, UIBlueprintReformItem.kHeight, TopLeft), f => count = Label(f, "Text", 0f, 0f, 100f));
		// The reform item is added to the button's own GameObject, so item.transform is the
		// button's RectTransform.
		UIBlueprintReformItem item = button.gameObject.AddComponent<UIBlueprintReformItem>();
		(item.inspector, item.rectTrans, item.button, item.countText) = (inspector, (RectTransform)item.transform, button, count);
		return item;
	}

	// a text, no raycast target, 24 high: its top-left corner at (x, y) below the parent's top-left corner
	static Text Label(Transform parent, string name, float x, float y, float width)
	{
		Text text = Part<Text>(parent, name, x, -y, width, 24f, TopLeft);
		text.raycastTarget = false;
		return text;
	}

	/// <summary>
	/// Writes the browser, inspector, message box and paste state to the console, reading the live
	/// UI objects rather than any stored copy.
	/// </summary>
	static void PrintBlueprints(Scene scene)
	{
		UIBlueprintBrowser browser = scene.uiGame.blueprintBrowser;
		Console.WriteLine("browser " + (browser.isShowing ? "open" : "closed") + " at " + browser.currentDir);
		// The loop runs to fileItemCount, not to the length of fileItems.
		for (int i = 0; i < browser.fileItemCount; i++)
		{
			UIBlueprintFileItem item = browser.fileItems[i];
			// GetWorldCorners fills the corners in order bottom-left, top-left, top-right,
			// bottom-right, so corners 0 and 2 are opposite; for (100, 200) and (300, 260) the
			// centre prints as 200 230.
			Vector3[] corners = new Vector3[4];
			item.rectTrans.GetWorldCorners(corners);
			Console.WriteLine("  tile " + item.shortName + (item.isDirectory ? " (folder)" : " \"" + item.shortText.text + "\"")
				+ " at " + (corners[0].x + corners[2].x) / 2f + " " + (corners[0].y + corners[2].y) / 2f + (item == browser.selectedItem ? " selected" : ""));
		}
		if (browser.currentBlueprint != null)
		{
			Console.WriteLine("  blueprint " + browser.currentPath);
		}
		UIBlueprintInspector inspector = browser.inspector;
		// Inspector lines are printed only while the inspector is active.
		if (inspector.active)
		{
			Console.WriteLine("inspector \"" + inspector.shortTextInput.text + "\" at \"" + inspector.savePathInput.text + "\" (" + inspector.savePathStateText.text + ")");
			Console.WriteLine("  author \"" + inspector.authorTextInput.text + "\", desc \"" + inspector.descTextInput.textComponent.text + "\", "
				+ inspector.blueprint.customFields.Count + " custom fields" + (inspector.addFieldBtn.gameObject.activeSelf ? "" : " (full)"));
			Console.WriteLine("  " + inspector.creationVersionText.text + ", " + inspector.creationTimeText.text);
			Console.WriteLine("  buildings " + inspector.buildingCountText.text + ", reforms " + inspector.reformCountText.text
				+ ", decal reform " + (inspector.decalReform._index < 0 ? "none" : inspector.decalReform.countText.text));
			// Only buttons whose own GameObject is active are listed (activeSelf ignores the
			// parents).
			Console.WriteLine("  buttons" + string.Concat(new[] { inspector.copyButton, inspector.pasteButton, inspector.saveChangesButton, inspector.deleteButton }
				.Where(b => b.gameObject.activeSelf).Select(b => " " + b.name)));
			Console.WriteLine("  components" + string.Concat(inspector.componentItems.Where(c => c.gameObject.activeSelf).Select(c => " " + LDB.ItemName(c.itemId) + " " + c.countText.text)));
		}
		// The message box line appears only when a title is set.
		if (scene.uiGame.messageBoxTitle != null)
		{
			Console.WriteLine("message box \"" + scene.uiGame.messageBoxTitle + "\": " + scene.uiGame.messageBoxText);
		}
		Console.WriteLine("pasting " + (scene.uiGame.blueprintCopyTool.active ? "on" : "off") + ", paste target "
			+ (GameMain.mainPlayer.controller.currentBlueprintPaste?.shortDesc ?? "none") + ", build menu " + (scene.uiGame.buildMenuShown ? "shown" : "not shown"));
	}
}
