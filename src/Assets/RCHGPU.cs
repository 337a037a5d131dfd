/// <summary>
/// Holds only an id and a float distance, with no point or normal.
/// </summary>
public struct RCHGPU
{
	public int id;

	public float dist;
}
