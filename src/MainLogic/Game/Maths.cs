// The game's small maths helpers.
public static class Maths
{
	public static float SqrMagnitude(float x, float y, float z)
	{
		return x * x + y * y + z * z;
	}

	public static int RightShift(int value, int bits)
	{
		return value >> bits;
	}
}
