// The game's helpers for the tags that name protos: a tag is a proto's ID, unique over all the proto sets.
public static class VFEquip
{
	// the set that holds the proto with this ID and its place in that set; null and -1 when no set holds it
	public static void GET_REAL_INDEX(int id, out Proto[] set, out int index)
	{
		Proto[][] sets = { SignalProto.set, VeinProto.set, ItemProto.set, RecipeProto.set, TechProto.set, UpgradeProto.set };
		foreach (Proto[] protos in sets)
		{
			for (index = 0; index < protos.Length; index++)
			{
				if (protos[index].ID == id)
				{
					set = protos;
					return;
				}
			}
		}
		set = null;
		index = -1;
	}
}
