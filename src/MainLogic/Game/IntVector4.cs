using System;

// Four ints, as Vector4 holds four floats.
[Serializable]
public struct IntVector4
{
	public int x;

	public int y;

	public int z;

	public int w;

	/// <summary>
	/// Arguments go to x, y, z, w in order; the default is all zeros.
	/// </summary>
	public IntVector4(int x, int y, int z, int w)
	{
		this.x = x;
		this.y = y;
		this.z = z;
		this.w = w;
	}
}
