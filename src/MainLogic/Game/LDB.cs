// The game's proto database.
public static class LDB
{
	// the vein types, by id
	public static readonly VeinProtoSet veins = new VeinProtoSet { ids = new int[] { 1, 2, 3, 4, 5, 6, 7, 8 } };
}
