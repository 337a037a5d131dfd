using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The blueprint browser as the game's scene holds it (its tile prefab inside it), and the input lines that stand for
// the game opening it (`blueprints [FOLDER]`) and for looking at it (`bpshow`).
public partial class Scene
{
	void BuildBlueprintWindows()
	{
		UIBlueprintBrowser browser = Child<UIBlueprintBrowser>(uiGame.transform, "Blueprint Browser");
		Place(browser.transform, new Vector2(0.5f, 0.5f), new Vector2(-300f, 0f), new Vector2(900f, 600f));
		browser.uiGame = uiGame;
		browser.contentTrans = Place(Child<RectTransform>(browser.transform, "Content"), new Vector2(0f, 1f), Vector2.zero, new Vector2(900f, 600f));
		UIBlueprintFileItem item = Child<UIBlueprintFileItem>(browser.transform, "File Item");
		item.rectTrans = Place(item.transform, new Vector2(0f, 1f), Vector2.zero, new Vector2(UIBlueprintFileItem.kWidth, UIBlueprintFileItem.kHeight));
		item.bgImage = item.gameObject.AddComponent<Image>();
		item.button = item.gameObject.AddComponent<Button>();
		item.uibutton = item.gameObject.AddComponent<UIButton>();
		item.uibutton.button = item.button;
		item.shortText = Child<Text>(item.transform, "Short Text");
		Image[] icons = new Image[5];
		for (int i = 0; i < 5; i++)
		{
			icons[i] = Child<Image>(item.transform, "Icon " + i);
			icons[i].raycastTarget = false;
		}
		(item.iconImage0, item.iconImage1, item.iconImage2, item.iconImage3, item.iconImage4) = (icons[0], icons[1], icons[2], icons[3], icons[4]);
		item.shortText.raycastTarget = false;
		item.browser = browser;
		item.gameObject.SetActive(false);
		browser.fileItemPrefab = item;
		browser.gameObject.SetActive(false);
		uiGame.blueprintBrowser = browser;

		commands["blueprints"] = (scene, words) =>
		{
			if (words.Length > 1)
			{
				UIBlueprintBrowser.libraryFolder = string.Join(" ", words.Skip(1));
			}
			scene.uiGame.blueprintBrowser._Open();
			PrintBlueprints(scene);
		};
		commands["bpshow"] = (scene, words) => PrintBlueprints(scene);
	}

	// a UI object's rect: anchored (and pivoted) at anchor of its parent
	static RectTransform Place(Transform trans, Vector2 anchor, Vector2 position, Vector2 size)
	{
		RectTransform rect = (RectTransform)trans;
		rect.anchorMin = rect.anchorMax = rect.pivot = anchor;
		rect.anchoredPosition = position;
		rect.sizeDelta = size;
		return rect;
	}

	static void PrintBlueprints(Scene scene)
	{
		UIBlueprintBrowser browser = scene.uiGame.blueprintBrowser;
		Console.WriteLine("browser " + (browser.isShowing ? "open" : "closed") + " at " + browser.currentDir);
		for (int i = 0; i < browser.fileItemCount; i++)
		{
			UIBlueprintFileItem item = browser.fileItems[i];
			Vector3[] corners = new Vector3[4];
			item.rectTrans.GetWorldCorners(corners);
			Console.WriteLine("  tile " + item.shortName + (item.isDirectory ? " (folder)" : " \"" + item.shortText.text + "\"")
				+ " at " + (corners[0].x + corners[2].x) / 2f + " " + (corners[0].y + corners[2].y) / 2f + (item == browser.selectedItem ? " selected" : ""));
		}
		if (browser.currentBlueprint != null)
		{
			Console.WriteLine("  blueprint " + browser.currentPath);
		}
	}
}
