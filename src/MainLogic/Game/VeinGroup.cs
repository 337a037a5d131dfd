// A group of veins of one type on a planet.
public struct VeinGroup
{
	/// <summary>
	/// Starts at 0 until set; as a struct, it is copied on assignment.
	/// </summary>
	public int type;
}
