using System;

// A recipe: what a machine makes; Results are the item IDs it gives.
public class RecipeProto : Proto
{
	public int[] Results;

	public static RecipeProto[] set = LoadSet<RecipeProto>("Recipe", (proto, values) =>
		proto.Results = Array.ConvertAll(values[1].Split(',', StringSplitOptions.RemoveEmptyEntries), int.Parse));
}
