using System.Collections.Generic;
using UnityEngine;

// An item: a material, a product or a building. Its icon is a blank sprite (nothing is drawn).
public class ItemProto : Proto
{
	public int iconIndex;

	public Sprite iconSprite;

	/// <summary>
	/// Declared before set because static fields initialize in text order, and set's loader fills
	/// this one.
	/// </summary>
	public static HashSet<int> setBuildingIds = new HashSet<int>();

	public static ItemProto[] set = LoadSet<ItemProto>("Item", (proto, values) =>
	{
		proto.iconIndex = int.Parse(values[1]);
		proto.iconSprite = Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), Vector2.zero);
		proto.iconSprite.name = proto.Name;
		if (values[2] == "building")
		{
			setBuildingIds.Add(proto.ID);
		}
	});

	// the items that factory buildings are built from
	public static int[] factoryBuildMats = System.Array.FindAll(System.Array.ConvertAll(set, item => item.ID), setBuildingIds.Contains);

	public static ItemProto Select(int itemId)
	{
		// A linear search; it returns null when no item has the id, and GetItemIcon then returns
		// null too.
		return System.Array.Find(set, item => item.ID == itemId);
	}

	public static Sprite GetItemIcon(int itemId)
	{
		return Select(itemId)?.iconSprite;
	}
}
