/// <summary>
/// Net id and two float end points. dataLen 28 is one 4-byte uint plus six 4-byte floats.
/// </summary>
public struct PowerConnRD
{
	public const int dataLen = 28;

	public uint netId;

	public float x0;

	public float y0;

	public float z0;

	public float x1;

	public float y1;

	public float z1;
}
