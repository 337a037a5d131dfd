// The game's proto database: here an item's name, in the current language.
public static class LDB
{
	public static string ItemName(int itemId)
	{
		ItemProto item = ItemProto.Select(itemId);
		return item == null ? "" : item.Name.Translate();
	}
}
