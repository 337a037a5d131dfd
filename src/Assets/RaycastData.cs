/// <summary>
/// Tags an RCHCPU hit with the hit object's type and id.
/// </summary>
public struct RaycastData
{
	public EObjectType objType;

	public int objId;

	public RCHCPU rch;
}
