using UnityEngine;

// The HSVA colour panel: the colour values and the shared materials that the colour palette panels work with.
// h is the hue in degrees; saturation, value and alpha run 0-100; s and v are the 0-1 saturation and value read
// from a colour.
public class UIHSVAColorPanelTest : MonoBehaviour
{
	public static float h;

	public static float s;

	public static float v;

	public static int saturation;

	public static int value;

	public static float alpha;

	public static byte h3;

	public static byte s3;

	public static byte v3;

	public static byte a3;

	public static int h4;

	/// <summary>
	/// Static, so every panel reads and writes the same materials; a change made through one shows
	/// in all.
	/// </summary>
	public static Material hueImageMat;

	public static Material HsvaBarMat;

	public static Material paletteMat;

	public static Material paletteBarMat;
}
