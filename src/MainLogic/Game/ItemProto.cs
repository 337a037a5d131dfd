using UnityEngine;

// An item of the game: its id, name and icon. Here only the items that blueprints' buildings are built from (the
// foundation among them); their icons are blank sprites (nothing is drawn).
public class ItemProto
{
	public int ID;

	public string Name;

	public Sprite iconSprite;

	static readonly ItemProto[] items =
	{
		new ItemProto(1131, "Foundation"),
		new ItemProto(2001, "Conveyor Belt"),
		new ItemProto(2002, "Sorter"),
		new ItemProto(2003, "Splitter"),
		new ItemProto(2004, "Storage Box"),
		new ItemProto(2005, "Smelter"),
		new ItemProto(2006, "Assembler"),
		new ItemProto(2007, "Power Pole"),
		new ItemProto(2008, "Mining Drill"),
		new ItemProto(2009, "Research Lab")
	};

	// the items that factory buildings are built from
	public static int[] factoryBuildMats = System.Array.ConvertAll(items, item => item.ID);

	ItemProto(int id, string name)
	{
		ID = id;
		Name = name;
		iconSprite = new Sprite { name = name };
	}

	public static ItemProto Select(int itemId)
	{
		foreach (ItemProto item in items)
		{
			if (item.ID == itemId)
			{
				return item;
			}
		}
		return null;
	}

	public static Sprite GetItemIcon(int itemId)
	{
		return Select(itemId)?.iconSprite;
	}
}
