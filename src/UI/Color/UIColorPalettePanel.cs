/*
 * Implements a pooled HSVA color editor panel built from a hue ring, a triangular saturation and
 * value palette, four sliders and a hex field. Show takes a panel from the pool, stores the target
 * object, callback and starting color, then Open caches the screen positions of every control and
 * creates the shared materials. Each frame Update calls CheckMouseIn, which starts a drag on
 * mouse-down over a control; while the drag lasts, the matching ChangeHSVA method turns the mouse
 * position into H, S, V or A, rebuilds the color through SetUIColors and calls Resp(obj). The HSVA
 * values live in static fields of UIHSVAColorPanelTest, so all panels share them, and RefreshAll
 * redraws the controls and text from them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class UIColorPalettePanel : MonoBehaviour
{
	/// <summary>
	/// Called with the object passed to Show every time a drag or an RGBA change alters the color.
	/// </summary>
	public delegate void Response(object _obj);

	[SerializeField]
	public Image hueCircleBar;

	[SerializeField]
	public Image paletteBar;

	[SerializeField]
	public Image paletteHueImage;

	[SerializeField]
	public Image SHueImage;

	[SerializeField]
	public Image SValueImage;

	[SerializeField]
	public Image VHueImage;

	[SerializeField]
	public Image AHueImage;

	[SerializeField]
	public Image HFloorImage;

	[SerializeField]
	public Image SFloorImage;

	[SerializeField]
	public Image VFloorImage;

	[SerializeField]
	public Image AFloorImage;

	[SerializeField]
	public Text HText;

	[SerializeField]
	public Text SText;

	[SerializeField]
	public Text VText;

	[SerializeField]
	public Text AText;

	[SerializeField]
	public InputField HInputField;

	[SerializeField]
	public InputField SInputField;

	[SerializeField]
	public InputField VInputField;

	[SerializeField]
	public InputField AInputField;

	[SerializeField]
	public InputField hexaDecInputField;

	[SerializeField]
	public UIButton paletteBarUIButton;

	[SerializeField]
	public UIButton HUIButton;

	[SerializeField]
	public UIButton SUIButton;

	[SerializeField]
	public UIButton VUIButton;

	[SerializeField]
	public UIButton AUIButton;

	[SerializeField]
	public RectTransform hueCircleRectTrans;

	[SerializeField]
	public RectTransform paletteRectTrans;

	[SerializeField]
	public RectTransform HImageRectTrans;

	[SerializeField]
	public RectTransform SImageRectTrans;

	[SerializeField]
	public RectTransform VImageRectTrans;

	[SerializeField]
	public RectTransform AImageRectTrans;

	[SerializeField]
	public RectTransform hueCircleBarRectTrans;

	[SerializeField]
	public RectTransform paletteBarRectTrans;

	[SerializeField]
	public RectTransform HBarRectTrans;

	[SerializeField]
	public RectTransform SBarRectTrans;

	[SerializeField]
	public RectTransform VBarRectTrans;

	[SerializeField]
	public RectTransform ABarRectTrans;

	[SerializeField]
	public RectTransform paletteFixedTrans;

	[SerializeField]
	public Color lightColor;

	[SerializeField]
	public Color darkColor;

	[SerializeField]
	public Color oriTextColor;

	[SerializeField]
	public Color changingTextColor;

	[SerializeField]
	public Color oriImageColor;

	[SerializeField]
	public Color changingImageColor;

	/// <summary>
	/// Both color properties read and write this Color32, so any Color assigned is stored at 8 bits
	/// per channel.
	/// </summary>
	public Color32 _color;

	public IntVector4 hsva_tmp;

	public Vector2 mousePos;

	public Camera worldCam;

	public string lastEndEditStr;

	public Response Resp;

	public object obj;

	public bool updatePreTick;

	/// <summary>
	/// One static flag covers every panel, so it reflects only the most recent Open or Close call.
	/// </summary>
	public static bool isOpened;

	/// <summary>
	/// The SPos fields hold screen positions that Open captures once; the hit tests and marker
	/// placement all read them.
	/// </summary>
	public Vector2 hCircleSPos;

	public Vector2 paletteTopSPos;

	public Vector2 paletteBottomSPos;

	public Vector2 paletteRightSPos;

	public Vector2 HImageMinSPos;

	public Vector2 HImageMaxSPos;

	public Vector2 SImageMinSPos;

	public Vector2 SImageMaxSPos;

	public Vector2 VImageMinSPos;

	public Vector2 VImageMaxSPos;

	public Vector2 AImageMinSPos;

	public Vector2 AImageMaxSPos;

	public bool hueCircleOnClick;

	public bool paletteOnClick;

	public bool HImageOnClick;

	public bool SImageOnClick;

	public bool VImageOnClick;

	public bool AImageOnClick;

	public bool hexaDecEndEdit;

	public bool isColorChanged;

	public Color col_tmp;

	public Material hueCircleBarMat;

	public Material paletteImageMat;

	public Material paletteBarMat;

	public const int HUE_MAX_SIZE = 360;

	public const int SATURATION_MAX_SIZE = 100;

	public const int VALUE_MAX_SIZE = 100;

	public const int ALPHA_MAX_SIZE = 100;

	public const int HUE_CIRCLE_RADIUS = 512;

	public const int HUE_CIRCLE_THICKNESS = 45;

	public const float LEFT_MARGIN_MULTIPLE = 0.2578125f;

	public const float SIDE_LENGTH_MULTIPLE = 0.1796875f;

	public const float RIGHT_POINT_MULTIPLE = 0.96875f;

	/// <summary>
	/// Resp and obj are set before the color and before Open, because Open can run Update and
	/// refresh the panel, and a drag there calls Resp.
	/// </summary>
	public static UIColorPalettePanel Show(Color oriColor, Vector2 anchoredPosition, bool updatePreTick, object _obj, Response resp)
	{
		UIColorPalettePanel panel = UIColorPaletteManager.colorPaletteManager.panelPool.Take(UIColorPaletteManager.colorPaletteManager.panelRoot).GetComponent<UIColorPalettePanel>();
		panel.obj = _obj;
		panel.updatePreTick = updatePreTick;
		panel.Resp = resp;
		panel.color = oriColor;
		(panel.transform as RectTransform).anchoredPosition = anchoredPosition;
		panel.Open();
		return panel;
	}

	public Color color
	{
		get
		{
			return _color;
		}
		set
		{
			_color = value;
		}
	}

	public Color32 color32
	{
		get
		{
			return _color;
		}
		set
		{
			_color = value;
		}
	}

	public void Open()
	{
		isOpened = true;
		// The positions below are projected through the UI camera, matching Input.mousePosition,
		// which the hit tests compare them with.
		worldCam = GameCamera.instance.uiCamera;
		hCircleSPos = worldCam.WorldToScreenPoint(hueCircleRectTrans.position);
		// The palette's top, bottom and right-edge midpoints are the three triangle corners used
		// for the hit test and for barycentric coordinates.
		paletteTopSPos = worldCam.WorldToScreenPoint(paletteRectTrans.TransformPoint(paletteRectTrans.rect.center + new Vector2(0f, paletteRectTrans.rect.height / 2f)));
		paletteBottomSPos = worldCam.WorldToScreenPoint(paletteRectTrans.TransformPoint(paletteRectTrans.rect.center + new Vector2(0f, (0f - paletteRectTrans.rect.height) / 2f)));
		paletteRightSPos = worldCam.WorldToScreenPoint(paletteRectTrans.TransformPoint(paletteRectTrans.rect.center + new Vector2(paletteRectTrans.rect.width / 2f, 0f)));
		HImageMinSPos = worldCam.WorldToScreenPoint(HImageRectTrans.TransformPoint(HImageRectTrans.rect.min));
		HImageMaxSPos = worldCam.WorldToScreenPoint(HImageRectTrans.TransformPoint(HImageRectTrans.rect.max));
		SImageMinSPos = worldCam.WorldToScreenPoint(SImageRectTrans.TransformPoint(SImageRectTrans.rect.min));
		SImageMaxSPos = worldCam.WorldToScreenPoint(SImageRectTrans.TransformPoint(SImageRectTrans.rect.max));
		VImageMinSPos = worldCam.WorldToScreenPoint(VImageRectTrans.TransformPoint(VImageRectTrans.rect.min));
		VImageMaxSPos = worldCam.WorldToScreenPoint(VImageRectTrans.TransformPoint(VImageRectTrans.rect.max));
		AImageMinSPos = worldCam.WorldToScreenPoint(AImageRectTrans.TransformPoint(AImageRectTrans.rect.min));
		AImageMaxSPos = worldCam.WorldToScreenPoint(AImageRectTrans.TransformPoint(AImageRectTrans.rect.max));
		// The materials stored on UIHSVAColorPanelTest are created once and shared by all panels;
		// each one is copied from the image's current material, and the Shader.Find result is used
		// only to log an error when it is missing.
		if (UIHSVAColorPanelTest.hueImageMat == null)
		{
			Shader hueShader = Shader.Find("Hidden/UI/HueRing");
			if (hueShader == null)
			{
				Debug.LogError("Hidden/UI/HueRing not found");
			}
			UIHSVAColorPanelTest.hueImageMat = UnityEngine.Object.Instantiate(hueCircleBar.material);
		}
		if (UIHSVAColorPanelTest.HsvaBarMat == null)
		{
			Shader barShader = Shader.Find("Hidden/UI/HRectBar");
			if (barShader == null)
			{
				Debug.LogError("Hidden/UI/hsvaBar not found");
			}
			UIHSVAColorPanelTest.HsvaBarMat = UnityEngine.Object.Instantiate(HImageRectTrans.GetComponent<Image>().material);
		}
		if (UIHSVAColorPanelTest.paletteMat == null)
		{
			Shader paletteShader = Shader.Find("Hidden/UI/PaletteSVRect");
			if (paletteShader == null)
			{
				Debug.LogError("Hidden/UI/PaletteSVRect not found");
			}
			UIHSVAColorPanelTest.paletteMat = UnityEngine.Object.Instantiate(paletteRectTrans.GetComponent<Image>().material);
		}
		if (UIHSVAColorPanelTest.paletteBarMat == null)
		{
			Shader paletteBarShader = Shader.Find("Hidden/UI/PaletteSVRectBar");
			if (paletteBarShader == null)
			{
				Debug.LogError("Hidden/UI/PaletteBar not found");
			}
			UIHSVAColorPanelTest.paletteBarMat = UnityEngine.Object.Instantiate(paletteBar.material);
		}
		if (updatePreTick)
		{
			// Runs one input pass before the first refresh when the caller asks for it.
			Update();
		}
		RefreshAll();
	}

	public void Close()
	{
		// The object goes back to the pool rather than being destroyed, so a later Show may reuse
		// this panel with its per-panel materials still set.
		UIColorPaletteManager.colorPaletteManager.panelPool.Free(base.gameObject);
		isOpened = false;
	}

	public void Update()
	{
		CheckMouseIn();
		// With no active drag, only the hit testing in CheckMouseIn runs in a frame.
		if (!hueCircleOnClick && !paletteOnClick && !HImageOnClick && !SImageOnClick && !VImageOnClick && !AImageOnClick)
		{
			return;
		}
		mousePos = Input.mousePosition;
		// Only one control is updated per frame; the else-if order matches the order in which
		// CheckMouseIn tests them.
		if (hueCircleOnClick)
		{
			HueCircleBarChangeHSVA();
		}
		else if (paletteOnClick)
		{
			PaletteBarChangeHSVA();
		}
		else if (HImageOnClick)
		{
			HColorBarChangeHSVA();
		}
		else if (SImageOnClick)
		{
			SColorBarChangeHSVA();
		}
		else if (VImageOnClick)
		{
			VColorBarChangeHSVA();
		}
		else if (AImageOnClick)
		{
			AColorBarChangeHSVA();
		}
		isColorChanged = false;
	}

	public void CheckMouseIn()
	{
		mousePos = Input.mousePosition;
		// The palette is pinned back to its fixed anchor every frame, because
		// RotatePaletteFromHSVA turns it to follow the hue.
		paletteRectTrans.position = paletteFixedTrans.position;
		paletteRectTrans.rotation = paletteFixedTrans.rotation;
		// Button release ends every drag; a press starts at most one drag, and earlier tests win
		// where areas overlap.
		if (Input.GetMouseButtonUp(0))
		{
			hueCircleOnClick = false;
			paletteOnClick = false;
			HImageOnClick = false;
			SImageOnClick = false;
			VImageOnClick = false;
			AImageOnClick = false;
		}
		else if (Input.GetMouseButtonDown(0))
		{
			// The ring test uses the same radius of 512 on both axes around the ring center.
			if (UIMath.PointInEllipse(mousePos, hCircleSPos, HUE_CIRCLE_RADIUS, HUE_CIRCLE_RADIUS))
			{
				hueCircleOnClick = true;
				HueCircleBarChangeHSVA();
			}
			else if (UIMath.PointInTriangle(mousePos, paletteBottomSPos, paletteRightSPos, paletteTopSPos))
			{
				paletteOnClick = true;
				PaletteBarChangeHSVA();
			}
			else if (mousePos.x <= HImageMaxSPos.x && mousePos.x >= HImageMinSPos.x && mousePos.y >= HImageMinSPos.y && mousePos.y <= HImageMaxSPos.y + 45f)
			{
				HImageOnClick = true;
				HColorBarChangeHSVA();
			}
			else if (mousePos.x <= SImageMaxSPos.x && mousePos.x >= SImageMinSPos.x && mousePos.y >= SImageMinSPos.y && mousePos.y <= SImageMaxSPos.y + 45f)
			{
				SImageOnClick = true;
				SColorBarChangeHSVA();
			}
			else if (mousePos.x <= VImageMaxSPos.x && mousePos.x >= VImageMinSPos.x && mousePos.y >= VImageMinSPos.y && mousePos.y <= VImageMaxSPos.y + 45f)
			{
				VImageOnClick = true;
				VColorBarChangeHSVA();
			}
			else if (mousePos.x <= AImageMaxSPos.x && mousePos.x >= AImageMinSPos.x && mousePos.y >= AImageMinSPos.y && mousePos.y <= AImageMaxSPos.y + 45f)
			{
				AImageOnClick = true;
				AColorBarChangeHSVA();
			}
		}
	}

	public void OnHexaDecimalEndEdit(string text)
	{
		UIColorPalettePanel.isOpened = true;
		// An empty field or one without a leading '#' gets the prefix, so an empty edit leaves
		// just "#"; the parse below still uses the unprefixed text argument.
		if (hexaDecInputField.text.Length == 0 || hexaDecInputField.text[0] != '#')
		{
			hexaDecInputField.text = "#" + hexaDecInputField.text;
		}
		lastEndEditStr = hexaDecInputField.text;
		col_tmp = HexaDecimalToColor(text);
		hexaDecEndEdit = true;
		RefreshAll();
	}

	public void SetUIColors()
	{
		// Hue is stored in degrees and the other channels in percent; h = 120, S = 100, V = 50 and
		// A = 100 give an RGB of (0, 0.5, 0) with alpha 1.
		Color hsvColor = Color.HSVToRGB(UIHSVAColorPanelTest.h / 360f, UIHSVAColorPanelTest.saturation / 100f, UIHSVAColorPanelTest.value / 100f);
		color = new Color(hsvColor.r, hsvColor.g, hsvColor.b, UIHSVAColorPanelTest.alpha / 100f);
		RefreshAll();
	}

	public void HueCircleBarChangeHSVA()
	{
		// The hue comes from the angle between the mouse offset from the ring center and straight
		// up, subtracted from 360.
		UIHSVAColorPanelTest.h = 360f - UIMath.GetAngle(mousePos - hCircleSPos, new Vector2(0f, 1f));
		SetUIColors();
		// Resp is called without a null check, so every panel needs a callback from Show before
		// any drag starts.
		Resp(obj);
	}

	public void PaletteBarChangeHSVA()
	{
		// Coordinates are taken against bottom, right and top; v becomes saturation and w becomes
		// value after clamping to 0..1, so v = 0.456 gives 46.
		UICollideTest.TriangleBarycentricCoords(mousePos, paletteBottomSPos, paletteRightSPos, paletteTopSPos, out var v, out var w, out var u);
		UIHSVAColorPanelTest.saturation = Mathf.RoundToInt(Mathf.Clamp01(v) * 100f);
		UIHSVAColorPanelTest.value = Mathf.RoundToInt(Mathf.Clamp01(w) * 100f);
		SetUIColors();
		Resp(obj);
	}

	public void HColorBarChangeHSVA()
	{
		Vector2 offset = mousePos - HImageMinSPos;
		// Hue is the clamped fraction of the slider width, times 360; with the slider running from
		// x 100 to 300 and the mouse at 250, h = 270. Hue is kept as a float, while the other
		// sliders round to whole percent.
		UIHSVAColorPanelTest.h = 360f * Mathf.Clamp01(offset.x / (HImageMaxSPos.x - HImageMinSPos.x));
		SetUIColors();
		Resp(obj);
	}

	public void SColorBarChangeHSVA()
	{
		Vector2 offset = mousePos - SImageMinSPos;
		UIHSVAColorPanelTest.saturation = Mathf.RoundToInt(100f * Mathf.Clamp01(offset.x / (SImageMaxSPos.x - SImageMinSPos.x)));
		SetUIColors();
		Resp(obj);
	}

	public void VColorBarChangeHSVA()
	{
		Vector2 offset = mousePos - VImageMinSPos;
		UIHSVAColorPanelTest.value = Mathf.RoundToInt(100f * Mathf.Clamp01(offset.x / (VImageMaxSPos.x - VImageMinSPos.x)));
		SetUIColors();
		Resp(obj);
	}

	public void AColorBarChangeHSVA()
	{
		Vector2 offset = mousePos - AImageMinSPos;
		UIHSVAColorPanelTest.alpha = Mathf.RoundToInt(100f * Mathf.Clamp01(offset.x / (AImageMaxSPos.x - AImageMinSPos.x)));
		SetUIColors();
		Resp(obj);
	}

	public void OnRGBAChanged()
	{
		RefreshAll();
		Resp(obj);
	}

	public void RefreshAll()
	{
		// Set runs first, and everything below reads the hsva_tmp and col_tmp values after it has
		// run.
		Set();
		RefreshHSVAImage();
		// Labels and their color are reset on every refresh.
		HText.color = oriTextColor;
		SText.color = oriTextColor;
		VText.color = oriTextColor;
		AText.color = oriTextColor;
		HText.text = "H";
		SText.text = "S";
		VText.text = "V";
		AText.text = "A";
		HInputField.text = hsva_tmp.x + "";
		SInputField.text = hsva_tmp.y + "";
		VInputField.text = hsva_tmp.z + "";
		AInputField.text = hsva_tmp.w + "";
		hexaDecInputField.text = ColorToHexaDecimal(col_tmp);
	}

	public void RefreshHSVAImage()
	{
		float hue;
		float saturation;
		float value;
		int valuePercent = hsva_tmp.z;
		int alphaPercent = hsva_tmp.w;
		Color.RGBToHSV(new Color32(UIHSVAColorPanelTest.h3, UIHSVAColorPanelTest.s3, UIHSVAColorPanelTest.v3, UIHSVAColorPanelTest.a3), out hue, out saturation, out value);
		// The resulting degree value is converted at full saturation and value and used to tint
		// the saturation slider images.
		int hueDegrees = UIHSVAColorPanelTest.h4 + Mathf.RoundToInt((saturation - Mathf.Lerp(0f, hsva_tmp.x, hsva_tmp.w / 100f) / 100f) * 360f);
		Color hueColor = Color.HSVToRGB(hueDegrees / 360f, 1f, 1f);
		MoveHueCircleBarFromHSVA();
		RotatePaletteFromHSVA();
		MovePaletteBarFromHSVA();
		MoveHColorBarFromHSVA();
		MoveSColorBarFromHSVA();
		MoveVColorBarFromHSVA();
		MoveAColorBarFromHSVA();
		SHueImage.color = hueColor;
		SValueImage.color = hueColor;
		// The value and alpha slider images become grays of their percentage: 40 percent gives
		// (0.4, 0.4, 0.4, 1).
		VHueImage.color = new Color(valuePercent / 100f, valuePercent / 100f, valuePercent / 100f, 1f);
		AHueImage.color = new Color(alphaPercent / 100f, alphaPercent / 100f, alphaPercent / 100f, 1f);
	}

	public void MoveHueCircleBarFromHSVA()
	{
		// The marker sits to the right of the ring center by h / 360 of the ring rect's height, in
		// screen space, and is converted back to world space at depth 10.
		hueCircleBarRectTrans.position = worldCam.ScreenToWorldPoint(new Vector3(UIHSVAColorPanelTest.h / 360f * hueCircleRectTrans.rect.height + worldCam.WorldToScreenPoint(hueCircleRectTrans.TransformPoint(hueCircleRectTrans.rect.center)).x, worldCam.WorldToScreenPoint(hueCircleRectTrans.TransformPoint(hueCircleRectTrans.rect.center)).y, 10f));
		hueCircleBarRectTrans.rotation = Quaternion.Euler(0f, 0f, 0f - UIHSVAColorPanelTest.h);
		if (hueCircleBarMat == null)
		{
			// Each panel makes its own material copy once, so per-panel RGB values do not
			// overwrite the shared template.
			hueCircleBarMat = Instantiate(UIHSVAColorPanelTest.hueImageMat);
		}
		hueCircleBar.material = hueCircleBarMat;
		// Channels are truncated to 0..255 integers; r = 0.5 gives 127.
		hueCircleBar.material.SetInt(ShaderPropertyID._R, (int)(color.r * 255f));
		hueCircleBar.material.SetInt(ShaderPropertyID._G, (int)(color.g * 255f));
		hueCircleBar.material.SetInt(ShaderPropertyID._B, (int)(color.b * 255f));
	}

	public void RotatePaletteFromHSVA()
	{
		// This reduces to h - 360 degrees; h = 90 gives -270, which is the same orientation as
		// +90.
		float z = (UIHSVAColorPanelTest.h - 360f) / 360f * 360f;
		paletteRectTrans.rotation = Quaternion.Euler(0f, 0f, z);
		paletteRectTrans.position = paletteFixedTrans.position;
		Image paletteImage = paletteRectTrans.GetComponent<Image>();
		if (paletteImageMat == null)
		{
			paletteImageMat = Instantiate(UIHSVAColorPanelTest.paletteMat);
		}
		paletteImage.material = paletteImageMat;
		paletteImage.material.SetInt(ShaderPropertyID._R, (int)(color.r * 255f));
		paletteImage.material.SetInt(ShaderPropertyID._G, (int)(color.g * 255f));
		paletteImage.material.SetInt(ShaderPropertyID._B, (int)(color.b * 255f));
	}

	public void MovePaletteBarFromHSVA()
	{
		// Saturation picks a point along the top-to-bottom edge and another along the right-to-top
		// edge of the triangle.
		Vector2 leftSidePoint = Vector2.Lerp(paletteTopSPos, paletteBottomSPos, UIHSVAColorPanelTest.saturation / 100f);
		Vector2 rightSidePoint = Vector2.Lerp(paletteRightSPos, paletteTopSPos, UIHSVAColorPanelTest.saturation / 100f);
		// Value moves a point from just below the palette center (0.96875 of the rect height down)
		// toward the right-edge point; its x is then combined with the left point's y.
		Vector2 point = Vector2.Lerp(paletteRectTrans.TransformPoint(paletteRectTrans.rect.center - new Vector2(0f, paletteRectTrans.rect.height * 0.96875f)), rightSidePoint, UIHSVAColorPanelTest.value / 100f);
		Vector2 worldPoint = worldCam.ScreenToWorldPoint(new Vector3(point.x, leftSidePoint.y, 10f));
		// The marker goes where the line toward the right-edge point meets the line from the
		// left-edge point to the top corner, and it takes the palette's rotation so it stays
		// aligned with the triangle.
		Vector3 intersection = UIMath.FindLineIntersection(worldPoint, rightSidePoint, leftSidePoint, paletteTopSPos);
		paletteBarRectTrans.position = worldCam.ScreenToWorldPoint(new Vector3(intersection.x, intersection.y, 10f));
		paletteBarRectTrans.rotation = paletteRectTrans.rotation;
		if (paletteBarMat == null)
		{
			paletteBarMat = Instantiate(UIHSVAColorPanelTest.paletteBarMat);
		}
		paletteBar.material = paletteBarMat;
		paletteBar.material.SetInt(ShaderPropertyID._R, (int)(color.r * 255f));
		paletteBar.material.SetInt(ShaderPropertyID._G, (int)(color.g * 255f));
		paletteBar.material.SetInt(ShaderPropertyID._B, (int)(color.b * 255f));
	}

	public void MoveHColorBarFromHSVA()
	{
		// Slider markers move along x by the channel fraction and stay at the vertical middle of
		// the slider; h = 180 puts the hue marker halfway across.
		Vector3 position = worldCam.ScreenToWorldPoint(new Vector3(Mathf.Lerp(HImageMinSPos.x, HImageMaxSPos.x, UIHSVAColorPanelTest.h / 360f), Mathf.Lerp(HImageMaxSPos.y, HImageMinSPos.y, 0.5f), 10f));
		HBarRectTrans.position = position;
	}

	public void MoveSColorBarFromHSVA()
	{
		Vector3 position = worldCam.ScreenToWorldPoint(new Vector3(Mathf.Lerp(SImageMinSPos.x, SImageMaxSPos.x, UIHSVAColorPanelTest.saturation / 100f), Mathf.Lerp(SImageMaxSPos.y, SImageMinSPos.y, 0.5f), 10f));
		SBarRectTrans.position = position;
	}

	public void MoveVColorBarFromHSVA()
	{
		Vector3 position = worldCam.ScreenToWorldPoint(new Vector3(Mathf.Lerp(VImageMinSPos.x, VImageMaxSPos.x, UIHSVAColorPanelTest.value / 100f), Mathf.Lerp(VImageMaxSPos.y, VImageMinSPos.y, 0.5f), 10f));
		VBarRectTrans.position = position;
	}

	public void MoveAColorBarFromHSVA()
	{
		Vector3 position = worldCam.ScreenToWorldPoint(new Vector3(Mathf.Lerp(AImageMinSPos.x, AImageMaxSPos.x, UIHSVAColorPanelTest.alpha / 100f), Mathf.Lerp(AImageMaxSPos.y, AImageMinSPos.y, 0.5f), 10f));
		ABarRectTrans.position = position;
	}
}
