using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// The mecha lab panel over the main player's mecha lab: its lab group and background, the supply button with its
// toggle icon and sprites, and the lab item prefab. The mecha window opens it and switches the forge's auto-management.
public partial class Scene
{
	public UIMechaLab mechaLab;

	public void BuildMechaLab()
	{
		mechaLab = Child<UIMechaLab>(uiGame.transform, "Mecha Lab");
		mechaLab.gameObject.SetActive(false);
		((RectTransform)mechaLab.transform).sizeDelta = new Vector2(400f, 300f);
		mechaLab.miniLabGroup = Child<RectTransform>(mechaLab.transform, "mini-lab-group");
		mechaLab.miniLabBg = Child<Image>(mechaLab.miniLabGroup, "bg").rectTransform;
		mechaLab.miniLabBg.sizeDelta = new Vector2(200f, 60f);
		Button button = Child<Button>(mechaLab.transform, "supply-button");
		button.gameObject.AddComponent<Image>();
		((RectTransform)button.transform).sizeDelta = new Vector2(40f, 40f);
		mechaLab.supplyButton = button.gameObject.AddComponent<UIButton>();
		mechaLab.supplyToggleIcon = Child<Image>(button.transform, "toggle-icon");
		mechaLab.supplyToggleIcon.raycastTarget = false;
		mechaLab.toggleOnSprite = Sprite.Create(new Texture2D(16, 16), new Rect(0f, 0f, 16f, 16f), new Vector2(0.5f, 0.5f));
		mechaLab.toggleOffSprite = Sprite.Create(new Texture2D(16, 16), new Rect(0f, 0f, 16f, 16f), new Vector2(0.5f, 0.5f));
		mechaLab.labItemPrefab = Child<UIMechaLabItem>(mechaLab.transform, "lab-item-prefab");
		mechaLab.labItemPrefab.gameObject.SetActive(false);
		mechaLab.labItemPrefab.trans = (RectTransform)mechaLab.labItemPrefab.transform;
		mechaLab.labItemPrefab.iconImage = Child<Image>(mechaLab.labItemPrefab.trans, "icon");
		mechaLab.labItemPrefab.countText = Child<Text>(mechaLab.labItemPrefab.trans, "count");
		mechaLab.labItemPrefab.percentImage = Child<Image>(mechaLab.labItemPrefab.trans, "percent");
		mechaLab.minBgSize = 60f;
		commands["mechalab"] = (scene, words) => scene.MechaLabCommand(words);
	}

	// mechalab [auto | noforge | bg WIDTH LERP]: opens the panel, or does what the mecha window would; prints the lab
	void MechaLabCommand(string[] words)
	{
		mechaLab._Open();
		string what = words.Length > 1 ? words[1] : "";
		if (what == "auto")
		{
			mechaLab.SwitchAutoManageLabItems();
		}
		else if (what == "noforge")
		{
			mechaLab.lab.forge = null;
		}
		else if (what == "bg")
		{
			mechaLab.miniLabBg.sizeDelta = new Vector2(Number(words[2]), mechaLab.miniLabBg.sizeDelta.y);
			mechaLab.lerpFactorPos = Number(words[3]);
		}
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "mechalab: itemFeedPriority={0} forge={1} autoManageLabItems={2} bgSize={3}",
			mechaLab.lab.itemFeedPriority, mechaLab.lab.forge ? "yes" : "none", mechaLab.lab.forge ? mechaLab.lab.forge.autoManageLabItems : false, mechaLab.bgSize));
	}
}
