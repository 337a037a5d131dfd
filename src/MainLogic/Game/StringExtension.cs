using System.Globalization;

// The game's string conversions: a number read from a text (floats as the texts write them), 0 where the text is not one.
public static class StringExtension
{
	public static float ToFloat(this string s)
	{
		// The invariant culture reads '.' as the decimal point on every system: "1.5" gives 1.5.
		float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
		return value;
	}

	public static int ToInt(this string s)
	{
		int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value);
		return value;
	}
}
