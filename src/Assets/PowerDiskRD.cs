/// <summary>
/// Net id plus a float centre and radius. dataLen 20 is one uint and four floats, 4 bytes each.
/// </summary>
public struct PowerDiskRD
{
	public const int dataLen = 20;

	public uint netId;

	public float x;

	public float y;

	public float z;

	public float r;
}
