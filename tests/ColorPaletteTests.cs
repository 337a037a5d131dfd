/*
 * Drives the colour palette panel through a scripted Scene with pointer, text and key commands,
 * and checks its HSV and hex fields, its H bar, and how its pool reuses panels. The first test
 * shows red, clicks the middle of the H bar, and then types a hex value. The second reopens a
 * closed panel and checks that a drag keeps the same material instances. Pointer positions rely on
 * the centred layout given in the comment above the first test.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ColorPaletteTests
{
	// the panel shown at (0, 0) is centred on the screen: the H bar spans x 1260..1760 at y 680..700, the
	// hexadecimal field is centred at (1510, 290)
	[Fact]
	public void ThePaletteShowsAColourFollowsABarAndAHexEditAndGoesBackToThePool()
	{
		Scene scene = new Scene();
		scene.Frame();
		List<object> resps = new List<object>();
		// resps.Add collects whatever the panel reports back. After a click, the caller object
		// passed here is expected among those reports.
		UIColorPalettePanel panel = UIColorPalettePanel.Show(new Color(1f, 0f, 0f, 1f), Vector2.zero, false, "caller", resps.Add);
		Assert.Equal(("0", "100", "100", "100", "#FF0000"), (panel.HInputField.text, panel.SInputField.text, panel.VInputField.text, panel.AInputField.text, panel.hexaDecInputField.text));
		Assert.Equal(1260f, panel.HBarRectTrans.position.x, 3);

		// x 1510 is the middle of the bar's 1260..1760 span, so the hue becomes half of 360. That
		// is 180, which is cyan (0, 255, 255).
		scene.Run("move 1510 690");
		scene.Run("down 0");
		scene.Run("up 0");
		Assert.Contains("caller", resps);
		Assert.Equal(new Color32(0, 255, 255, 255), panel.color32);
		Assert.Equal("180", panel.HInputField.text);
		Assert.Equal(1510f, panel.HBarRectTrans.position.x, 3);

		scene.Run("move 1510 290");
		scene.Run("down 0");
		scene.Run("up 0");
		// The hex text is typed without '#'. After Return the field shows it with one, and green
		// gives a hue of 120.
		scene.Run("text 00FF00");
		scene.Run("key Return");
		Assert.Equal("#00FF00", panel.hexaDecInputField.text);
		Assert.Equal(new Color32(0, 255, 0, 255), panel.color32);
		Assert.Equal("120", panel.HInputField.text);

		panel.Close();
		Assert.False(UIColorPalettePanel.isOpened);
		Assert.False(panel.gameObject.activeSelf);
		// Show after Close hands back the same pooled object.
		Assert.Same(panel, UIColorPalettePanel.Show(Color.blue, Vector2.zero, false, null, resps.Add));
	}

	// a pooled panel shown again with the pre-tick flag (no button held) shows its new colour; drags reuse its
	// material copies
	[Fact]
	public void APanelShownAgainShowsItsColourAndKeepsItsMaterials()
	{
		Scene scene = new Scene();
		scene.Frame();
		UIColorPalettePanel panel = UIColorPalettePanel.Show(Color.red, Vector2.zero, false, null, o => { });
		panel.Close();
		// The true argument is the pre-tick flag. Blue reads as a hue of 240.
		Assert.Same(panel, UIColorPalettePanel.Show(Color.blue, Vector2.zero, true, null, o => { }));
		Assert.Equal(("240", "#0000FF"), (panel.HInputField.text, panel.hexaDecInputField.text));
		Material[] mats = { panel.hueCircleBar.material, panel.paletteBar.material, panel.paletteRectTrans.GetComponent<Image>().material };
		scene.Run("move 1510 690");
		scene.Run("down 0");
		scene.Run("up 0");
		Assert.Equal(mats, new[] { panel.hueCircleBar.material, panel.paletteBar.material, panel.paletteRectTrans.GetComponent<Image>().material });
	}
}
