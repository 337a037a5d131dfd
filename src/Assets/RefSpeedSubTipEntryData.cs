/// <summary>
/// Four count/speed pairs (normal, useInc2Inc, useInc2Acc and outNetwork) for one astroId.
/// </summary>
public struct RefSpeedSubTipEntryData
{
	public int astroId;

	public int normalCount;

	public float normalSpeed;

	public int useInc2IncCount;

	public float useInc2IncSpeed;

	public int useInc2AccCount;

	public float useInc2AccSpeed;

	public int outNetworkCount;

	public float outNetworkSpeed;
}
