/*
 * Builds the 256-colour and 249-colour pickers under the game UI, inactive, and registers commands
 * that pop them up through their static Popup methods, printing the index each picks. The 249
 * picker's images are sized in steps of 13, stacked from the top with 10-pixel gaps.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// The colour pickers (UIColor256Picker, UIColor249Picker), as the scene holds them: closed, placed by Popup from the
// bottom left of the game UI, each grid image with its origin at its top left corner.
public partial class Scene
{
	public UIColor256Picker color256Picker;

	public UIColor249Picker color249Picker;

	public void BuildColorPickers()
	{
		color256Picker = Part<UIColor256Picker>(uiGame.transform, "Color 256 Picker", 0f, 0f, 342f, 342f);
		color256Picker.pickerTrans = (RectTransform)color256Picker.transform;
		color256Picker.iconImage = Child<RawImage>(color256Picker.transform, "icon");
		// The selection image covers the whole 342x342 picker from its top-left corner.
		color256Picker.selImage = Part<Image>(color256Picker.transform, "sel-image", 0f, 0f, 342f, 342f, TopLeft, "UI/Color Picker 256");
		color256Picker.gameObject.SetActive(false);

		color249Picker = Part<UIColor249Picker>(uiGame.transform, "Color 249 Picker", 0f, 0f, 540f, 210f);
		UIColor249Picker p = color249Picker;
		p.pickerTrans = (RectTransform)p.transform;
		// The pick image is 25x9 steps of 13, so 325x117.
		p.pickImage = Part<RawImage>(p.transform, "pick-image", 10f, -10f, 25 * 13f, 9 * 13f, TopLeft, "UI/Color Picker 249");
		// Its top at -137 is the pick image's top (-10) less its height (117) less a 10 gap.
		p.standardImage = Part<RawImage>(p.transform, "standard-image", 10f, -137f, 4 * 13f, 13f, TopLeft, "UI/Color Picker 249 Standard");
		// Its top at -160 is the standard image's top (-137) less its height (13) less a 10 gap.
		p.recentImage = Part<RawImage>(p.transform, "recent-image", 10f, -160f, 40 * 13f, 2 * 13f, TopLeft, "UI/Color Picker 249 Recent");
		p.defaultColorImg = Part<Image>(p.transform, "default-color-btn", 100f, -134f, 80f, 20f, TopLeft, "UI/Default");
		p.defaultColorImg.color = new Color(0.6f, 0.6f, 0.6f, 1f);
		p.defaultColorBtnRect = p.defaultColorImg.rectTransform;
		p.defaultColorBtn = Button<UIButton>(p.defaultColorImg);
		p.defaultColorText = Child<Text>(p.defaultColorBtnRect, "text");
		Stretch(p.defaultColorText.rectTransform);
		p.defaultColorText.text = "Default";
		p.defaultColorSprite = Sprite.Create(new Texture2D(16, 16), new Rect(0f, 0f, 16f, 16f), new Vector2(0.5f, 0.5f));
		p.gameObject.SetActive(false);

		commands["popup256"] = (s, w) => UIColor256Picker.Popup(new Vector2(Number(w[1]), Number(w[2])), i => Console.WriteLine("color256 picked " + i));
		// popup249 X Y A B [map]: the length check makes the fifth word optional, so only a
		// literal "map" there sets the last argument.
		commands["popup249"] = (s, w) => UIColor249Picker.Popup(new Vector2(Number(w[1]), Number(w[2])), (int)Number(w[3]), (int)Number(w[4]), i => Console.WriteLine("color249 picked " + i), w.Length > 5 && w[5] == "map");
	}
}
