using System;

// The vein protos: the ids of the vein types the game knows.
public class VeinProtoSet
{
	public int[] ids;

	public bool Exist(int id)
	{
		return Array.IndexOf(ids, id) >= 0;
	}
}
