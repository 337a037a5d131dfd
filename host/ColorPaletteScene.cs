/*
 * Builds the palette's camera rig, its manager and panel prefab, and two console commands that
 * show and close a panel. BuildColorPalette puts an orthographic UI camera under a game camera,
 * then stretches the manager over the game UI and gives it a pool whose prefab comes from
 * PalettePrefab. `palette R G B A` opens a panel through UIColorPalettePanel.Show and keeps it in
 * colorPalette, which `paletteclose` later prints and closes. Bar builds each of the four slider
 * rows the same way.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// The colour palette (UIColorPalettePanel): the UI camera, the palette manager under the game UI with its pool of
// panels, and the panel prefab. A panel is 1920x1080 and centred on its anchored position: the hue ring (its click
// ellipse has a 512-pixel radius) on the left, the S/V triangle and the H, S, V, A bars (500 wide) to the right.
public partial class Scene
{
	public UIColorPaletteManager colorPaletteManager;

	public UIColorPalettePanel colorPalette;

	public void BuildColorPalette()
	{
		GameCamera gameCamera = Root("Game Camera").AddComponent<GameCamera>();
		Camera uiCamera = new GameObject("UI Camera").AddComponent<Camera>();
		uiCamera.transform.SetParent(gameCamera.transform, false);
		// The camera sits at the screen centre, 10 in front, with orthographicSize half the screen
		// height, so one unit is one pixel: at 1920x1080 it is at (960, 540, -10) with size 540.
		uiCamera.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, -10f);
		uiCamera.orthographic = true;
		uiCamera.orthographicSize = Screen.height / 2f;
		gameCamera.uiCamera = uiCamera;

		colorPaletteManager = Child<UIColorPaletteManager>(uiGame.transform, "Color Palette Manager");
		RectTransform root = (RectTransform)colorPaletteManager.transform;
		Stretch(root);
		colorPaletteManager.panelRoot = root;
		// Panels come from this pool, so the prefab is only a template.
		colorPaletteManager.panelPool = new UIPrefabPool { prefab = PalettePrefab() };

		commands["palette"] = (s, w) =>
		{
			// panel is declared before Show so the change callback can capture it; the callback
			// prints whatever panel holds when it fires.
			UIColorPalettePanel panel = null;
			Color color = new Color(Number(w[1]), Number(w[2]), Number(w[3]), Number(w[4]));
			panel = colorPalette = UIColorPalettePanel.Show(color, Vector2.zero, false, "palette", o => PrintPalette(o + " changed", panel));
			PrintPalette("palette shown", panel);
		};
		commands["paletteclose"] = (s, w) =>
		{
			// The panel is printed before Close, while its fields still hold the shown colour.
			PrintPalette("palette closed", colorPalette);
			colorPalette.Close();
		};
	}

	static void PrintPalette(string what, UIColorPalettePanel p)
	{
		Console.WriteLine(what + ": " + p.color32 + " H " + p.HInputField.text + " S " + p.SInputField.text + " V " + p.VInputField.text + " A " + p.AInputField.text + " " + p.hexaDecInputField.text);
	}

	GameObject PalettePrefab()
	{
		GameObject prefab = Root("Color Palette Panel");
		// The prefab is kept inactive as a template.
		prefab.SetActive(false);
		RectTransform t = prefab.AddComponent<RectTransform>();
		t.sizeDelta = new Vector2(1920f, 1080f);
		UIColorPalettePanel p = prefab.AddComponent<UIColorPalettePanel>();
		p.lightColor = Color.white;
		p.darkColor = Color.black;
		// The text and image start colours share one grey; both turn white while changing.
		p.oriTextColor = p.oriImageColor = new Color(0.8f, 0.8f, 0.8f, 1f);
		p.changingTextColor = p.changingImageColor = Color.white;

		p.hueCircleRectTrans = Part<Image>(t, "hue-circle", -560f, 0f, 1024f, 1024f, Centre, "Hidden/UI/HueRing").rectTransform;
		p.paletteFixedTrans = Part<RectTransform>(t, "palette-fixed", 100f, 200f, 300f, 300f, Centre);
		p.paletteRectTrans = Part<Image>(t, "palette", 100f, 200f, 300f, 300f, Centre, "Hidden/UI/PaletteSVRect").rectTransform;
		p.paletteHueImage = Part<Image>(p.paletteRectTrans, "palette-hue", 0f, 0f, 300f, 300f, Centre);
		p.hueCircleBar = Part<Image>(t, "hue-circle-bar", -560f, 0f, 20f, 45f, Centre, "Hidden/UI/HueRing");
		p.hueCircleBarRectTrans = p.hueCircleBar.rectTransform;
		p.paletteBar = Part<Image>(t, "palette-bar", 100f, 200f, 16f, 16f, Centre, "Hidden/UI/PaletteSVRectBar");
		p.paletteBarRectTrans = p.paletteBar.rectTransform;
		p.paletteBarUIButton = Button<UIButton>(p.paletteBar);

		// The four rows sit 100 apart at y 150, 50, -50 and -150; the out arguments fill the
		// panel's fields directly.
		p.HFloorImage = Bar(p, "H", 150f, out p.HImageRectTrans, out p.HBarRectTrans, out p.HUIButton, out p.HText, out p.HInputField);
		p.SFloorImage = Bar(p, "S", 50f, out p.SImageRectTrans, out p.SBarRectTrans, out p.SUIButton, out p.SText, out p.SInputField);
		p.VFloorImage = Bar(p, "V", -50f, out p.VImageRectTrans, out p.VBarRectTrans, out p.VUIButton, out p.VText, out p.VInputField);
		p.AFloorImage = Bar(p, "A", -150f, out p.AImageRectTrans, out p.ABarRectTrans, out p.AUIButton, out p.AText, out p.AInputField);
		// The S bar's hue and value images lie inside the S bar image, covering it exactly.
		p.SHueImage = Part<Image>(p.SImageRectTrans, "s-hue", 0f, 0f, 500f, 20f, Centre);
		p.SValueImage = Part<Image>(p.SImageRectTrans, "s-value", 0f, 0f, 500f, 20f, Centre);
		p.VHueImage = Part<Image>(p.VImageRectTrans, "v-hue", 0f, 0f, 500f, 20f, Centre);
		p.AHueImage = Part<Image>(p.AImageRectTrans, "a-hue", 0f, 0f, 500f, 20f, Centre);
		p.hexaDecInputField = Field<InputField>(Part<Image>(t, "hexadecimal", 550f, -250f, 200f, 30f, Centre), f => Part<Text>(f, "text", 0f, 0f, 200f, 30f, Centre));
		return prefab;
	}

	// a bar row at height y: its floor image, the bar image with its button, the bar's handle, label and input field
	static Image Bar(UIColorPalettePanel p, string name, float y, out RectTransform image, out RectTransform bar, out UIButton button, out Text label, out InputField field)
	{
		// The floor and bar images share one 500x20 rect centred at x 550; the bar image, made
		// second, draws above the floor.
		Image floor = Part<Image>(p.transform, name + "-floor", 550f, y, 500f, 20f, Centre);
		Image barImage = Part<Image>(p.transform, name + "-image", 550f, y, 500f, 20f, Centre, "Hidden/UI/HRectBar");
		image = barImage.rectTransform;
		button = Button<UIButton>(barImage);
		// The handle starts at x 300, the left end of the bar (550 - 250).
		bar = Part<Image>(p.transform, name + "-bar", 300f, y, 6f, 30f, Centre).rectTransform;
		// The label sits left of the bar at 270; the input at 850 is 50 right of the bar's right
		// end at 800.
		label = Part<Text>(p.transform, name + "-label", 270f, y, 30f, 30f, Centre);
		field = Field<InputField>(Part<Image>(p.transform, name + "-input", 850f, y, 80f, 30f, Centre), f => Part<Text>(f, "text", 0f, 0f, 80f, 30f, Centre));
		return floor;
	}
}
