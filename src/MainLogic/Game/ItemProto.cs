using System.Collections.Generic;

// An item: a material, a product or a building.
public class ItemProto : Proto
{
	public int iconIndex;

	public static HashSet<int> setBuildingIds = new HashSet<int>();

	public static ItemProto[] set = LoadSet<ItemProto>("Item", (proto, values) =>
	{
		proto.iconIndex = int.Parse(values[1]);
		if (values[2] == "building")
		{
			setBuildingIds.Add(proto.ID);
		}
	});
}
