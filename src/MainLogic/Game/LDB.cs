// The game's proto database.
public static class LDB
{
	// the vein types, by id
	public static readonly VeinProtoSet veins = new VeinProtoSet { ids = new int[] { 1, 2, 3, 4, 5, 6, 7, 8 } };

	// an item's name, in the current language
	public static string ItemName(int itemId)
	{
		ItemProto item = ItemProto.Select(itemId);
		return item == null ? "" : item.Name.Translate();
	}
}
