using System.Globalization;
using UnityEngine;

public partial class UIColorPalettePanel
{
	// the end of an edit of the hexadecimal field sets the colour from it
	private void Awake()
	{
		hexaDecInputField.onEndEdit.AddListener(OnHexaDecimalEndEdit);
	}

	// The values the panel shows come from its colour (after an edit of the hexadecimal field, from that one), except
	// while a drag sets them: then the colour is made from them, and a grey would give no hue back.
	public void Set()
	{
		if (hexaDecEndEdit)
		{
			hexaDecEndEdit = false;
			// The parsed hex colour becomes the colour before its values are read.
			color = col_tmp;
		}
		col_tmp = color;
		if (!hueCircleOnClick && !paletteOnClick && !HImageOnClick && !SImageOnClick && !VImageOnClick && !AImageOnClick)
		{
			// RGBToHSV gives hue in 0..1, which is scaled to degrees here.
			Color.RGBToHSV(col_tmp, out float hue, out UIHSVAColorPanelTest.s, out UIHSVAColorPanelTest.v);
			UIHSVAColorPanelTest.h = hue * 360f;
			UIHSVAColorPanelTest.saturation = Mathf.RoundToInt(UIHSVAColorPanelTest.s * 100f);
			UIHSVAColorPanelTest.value = Mathf.RoundToInt(UIHSVAColorPanelTest.v * 100f);
			UIHSVAColorPanelTest.alpha = Mathf.RoundToInt(col_tmp.a * 100f);
		}
		hsva_tmp = new IntVector4(Mathf.RoundToInt(UIHSVAColorPanelTest.h), UIHSVAColorPanelTest.saturation, UIHSVAColorPanelTest.value, Mathf.RoundToInt(UIHSVAColorPanelTest.alpha));
	}

	// "RRGGBB" or "RRGGBBAA", with or without its '#'; a text that names no colour leaves the colour as it is
	public Color HexaDecimalToColor(string text)
	{
		string hex = text.TrimStart('#');
		// Hex parsing takes no sign or "0x" prefix; eight hex digits fit in a uint.
		if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out uint rgba))
		{
			return color;
		}
		if (hex.Length == 6)
		{
			// With no alpha given, the colour is treated as opaque. For example, 3366CC becomes
			// 3366CCFF.
			rgba = (rgba << 8) | 0xFFu;
		}
		return new Color32((byte)(rgba >> 24), (byte)(rgba >> 16), (byte)(rgba >> 8), (byte)rgba);
	}

	// "#RRGGBB", and the alpha after it ("#RRGGBBAA") when the colour is not opaque
	public string ColorToHexaDecimal(Color c)
	{
		Color32 c32 = c;
		string hex = "#" + c32.r.ToString("X2") + c32.g.ToString("X2") + c32.b.ToString("X2");
		return c32.a == 255 ? hex : hex + c32.a.ToString("X2");
	}
}
