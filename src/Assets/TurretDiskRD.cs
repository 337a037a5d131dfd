/// <summary>
/// Float centre with min and max radius and a uint type. dataLen 24 is six 4-byte fields.
/// </summary>
public struct TurretDiskRD
{
	public const int dataLen = 24;

	public float x;

	public float y;

	public float z;

	public float minr;

	public float maxr;

	public uint type;
}
