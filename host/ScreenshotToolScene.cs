using System;
using Rendering;
using UnityEngine;
using UnityEngine.UI;

// The screenshot tool as the scene holds it: a full-screen window with its buttons, sliders and their
// `label:value` texts, toggles and the resolution combo box, laid out in screen pixels; the common dialog and the
// message box it shows; the camera offset that carries the main camera.
public partial class Scene
{
	public UIScreenshotTool screenshotTool;

	public UICommonDialog commonDialog;

	public UIMessageBox messageBox;

	// a text filling its parent
	static Text WidgetLabel(Component parent, string text)
	{
		Text label = Child<Text>(parent.transform, "Text");
		RectTransform rt = label.rectTransform;
		Stretch(rt);
		label.text = text;
		label.raycastTarget = false;
		return label;
	}

	static UIComboBox WidgetComboBox(Transform parent, string name, float x, float y, float w, float h, Vector2 anchor = default)
	{
		Image image = Part<Image>(parent, name, x, y, w, h, anchor);
		Button button = Button<Button>(image);
		image.gameObject.SetActive(false);
		UIComboBox combo = image.gameObject.AddComponent<UIComboBox>();
		combo.m_Button = button;
		combo.textComponent = WidgetLabel(image, "");
		combo.listTrans = Child<RectTransform>(image.transform, "List");
		combo.listTrans.anchorMin = Vector2.zero;
		combo.listTrans.anchorMax = new Vector2(1f, 0f);
		combo.listTrans.pivot = new Vector2(0.5f, 1f);
		combo.listTrans.sizeDelta = Vector2.zero;
		Image item = Child<Image>(combo.listTrans, "Item");
		combo.itemPrototype = Button<Button>(item);
		WidgetLabel(item, "");
		item.gameObject.SetActive(false);
		combo.listTrans.gameObject.SetActive(false);
		image.gameObject.SetActive(true);
		return combo;
	}

	static Slider WidgetSlider(Transform parent, string name, float y, out Text text, string label)
	{
		Slider slider = Part<Image>(parent, name, 100f, y, 720f, 20f).gameObject.AddComponent<Slider>();
		text = Part<Text>(parent, name + " Text", 840f, y, 300f, 20f);
		text.text = label + ":0";
		return slider;
	}

	public void BuildScreenshotTool()
	{
		Transform offset = Root("Camera Offset").transform;
		VFPreload.cameraOffsetTrans = offset;
		if (Camera.main == null)
		{
			GameObject cam = new GameObject("Main Camera");
			cam.transform.SetParent(offset, false);
			Camera.main = cam.AddComponent<Camera>();
		}
		uiRoot.overlayCanvas = uiRoot.gameObject;

		UIScreenshotTool tool = screenshotTool = Child<UIScreenshotTool>(uiGame.transform, "Screenshot Tool");
		RectTransform toolTrans = (RectTransform)tool.transform;
		Stretch(toolTrans);
		Transform t = tool.transform;
		tool.canvasGroup = tool.gameObject.AddComponent<CanvasGroup>();
		// sliders: 720 pixels wide from x = 100, so a press at x gives min + (x - 100) / 720 * (max - min)
		tool.cameraYawSlider = WidgetSlider(t, "Yaw", 900f, out tool.cameraYawSliderText, "Yaw");
		tool.cameraPitchSlider = WidgetSlider(t, "Pitch", 860f, out tool.cameraPitchSliderText, "Pitch");
		tool.cameraRollSlider = WidgetSlider(t, "Roll", 820f, out tool.cameraRollSliderText, "Roll");
		tool.cameraPanXSlider = WidgetSlider(t, "Pan X", 780f, out tool.cameraPanXSliderText, "Pan X");
		tool.cameraPanYSlider = WidgetSlider(t, "Pan Y", 740f, out tool.cameraPanYSliderText, "Pan Y");
		tool.cameraPanZSlider = WidgetSlider(t, "Pan Z", 700f, out tool.cameraPanZSliderText, "Pan Z");
		tool.cameraFovXSlider = WidgetSlider(t, "FoV", 660f, out tool.cameraFovXSliderText, "FoV");
		tool.cameraFovXToggle = Part<Image>(t, "Auto FoV", 1160f, 660f, 20f, 20f).gameObject.AddComponent<UIToggle>();
		tool.cameraFovXToggle.toggle = tool.cameraFovXToggle.gameObject.AddComponent<Toggle>();
		tool.atmosBluringToggle = Part<Image>(t, "Atmosphere Blur", 100f, 620f, 20f, 20f).gameObject.AddComponent<Toggle>();
		tool.bloomEffectSlider = WidgetSlider(t, "Bloom", 580f, out tool.bloomEffectSliderText, "Bloom");
		tool.explosureSlider = WidgetSlider(t, "Exposure", 540f, out tool.explosureSliderText, "Exposure");
		tool.contrastSlider = WidgetSlider(t, "Contrast", 500f, out tool.contrastSliderText, "Contrast");
		tool.captureButton = Button<UIButton>(Part<Image>(t, "Capture", 100f, 100f, 160f, 40f));
		tool.captureButtonText = WidgetLabel(tool.captureButton, "Capture");
		tool.exploreButton = Button<UIButton>(Part<Image>(t, "Explore", 300f, 100f, 160f, 40f));
		tool.pauseButton = Button<UIButton>(Part<Image>(t, "Pause", 500f, 100f, 160f, 40f));
		tool.pauseButtonText = WidgetLabel(tool.pauseButton, "");
		tool.pauseButtonIcon = Part<Image>(tool.pauseButton.transform, "Icon", 0f, 0f, 40f, 40f);
		tool.pauseButtonIcon.raycastTarget = false;
		tool.pauseButtonEffect = Part<Image>(tool.pauseButton.transform, "Effect", 0f, 0f, 160f, 40f);
		tool.pauseButtonEffect.raycastTarget = false;
		tool.playingSprite = WidgetSprite("playing");
		tool.pauseSprite = WidgetSprite("pause");
		tool.closeButton = Button<UIButton>(Part<Image>(t, "Close", 700f, 100f, 160f, 40f));
		tool.resetButton = Button<UIButton>(Part<Image>(t, "Reset", 900f, 100f, 160f, 40f));
		tool.hideButton = Button<UIButton>(Part<Image>(t, "Hide Cursor", 1100f, 100f, 160f, 40f));
		tool.resolutionText = Part<Text>(t, "Resolution Label", 1300f, 940f, 240f, 30f);
		tool.resolutionText.text = "Resolution";
		// the combo box last, so that its list lies over the rest; items 24 pixels high below it
		tool.resolutionComboBox = WidgetComboBox(t, "Resolution", 1300f, 900f, 240f, 30f);

		commonDialog = Child<UICommonDialog>(uiGame.transform, "Common Dialog");
		Transform d = commonDialog.transform;
		((RectTransform)d).sizeDelta = new Vector2(600f, 200f);
		commonDialog.messageText = Part<Text>(d, "Message", 20f, 80f, 560f, 100f);
		commonDialog.yesButton = Button<UIButton>(Part<Image>(d, "Yes", 20f, 20f, 160f, 40f));
		commonDialog.yesButtonText = WidgetLabel(commonDialog.yesButton, "");
		commonDialog.closeButton = Button<UIButton>(Part<Image>(d, "Close", 420f, 20f, 160f, 40f));

		messageBox = Child<UIMessageBox>(uiGame.transform, "Message Box");
		Transform m = messageBox.transform;
		((RectTransform)m).sizeDelta = new Vector2(600f, 300f);
		messageBox.titleText = Part<Text>(m, "Title", 20f, 250f, 560f, 30f);
		messageBox.messageText = Part<Text>(m, "Message", 20f, 80f, 560f, 160f);
		messageBox.button1 = Button<UIButton>(Part<Image>(m, "Button", 220f, 20f, 160f, 40f));
		messageBox.button1Text = WidgetLabel(messageBox.button1, "");

		// the game opens the tool from its menu or hotkey
		commands["screenshot"] = (s, w) => s.screenshotTool._Open();
		commands["screenshot-state"] = (s, w) => s.PrintScreenshotTool();
	}

	public void PrintScreenshotTool()
	{
		UIScreenshotTool tool = screenshotTool;
		Console.WriteLine("tool " + (tool.active ? "open" : "closed") + ", game " + (GameMain.isFullscreenPaused ? "paused" : "running"));
		UIComboBox combo = tool.resolutionComboBox;
		Console.WriteLine("resolutions [" + string.Join(", ", combo.Items) + "], chosen " + combo.itemIndex);
		Console.WriteLine(string.Join(" | ", tool.cameraYawSliderText.text, tool.cameraPitchSliderText.text, tool.cameraRollSliderText.text, tool.cameraFovXSliderText.text, tool.bloomEffectSliderText.text, tool.explosureSliderText.text, tool.contrastSliderText.text));
		Console.WriteLine("VFScreenshot yaw " + VFScreenshot.selectYaw + " pitch " + VFScreenshot.selectPitch + " roll " + VFScreenshot.selectRoll + " fov " + VFScreenshot.selectFov);
		if (commonDialog.active)
		{
			Console.WriteLine("dialog: " + commonDialog.messageText.text);
		}
		if (messageBox.active)
		{
			Console.WriteLine("message box: " + messageBox.titleText.text + ": " + messageBox.messageText.text);
		}
	}
}
