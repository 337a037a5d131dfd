using System.Collections.Generic;

// What pasting a blueprint costs.
public static class BlueprintCost
{
	// four ints for each item that the buildings are built from, in the order first met: the item id, the count the
	// buildings hold, the count a paste needs, and the count it takes from the player's package (all of them: no
	// planet's buildings are reused here). With onlyTargetArea, only the buildings of the cursor's area count.
	public static int[] CalculateCost(BlueprintData blueprint, int[] groups, int cursorTargetArea, bool onlyTargetArea)
	{
		List<int> items = new List<int>();
		Dictionary<int, int> counts = new Dictionary<int, int>();
		for (int i = 0; i < groups.Length; i++)
		{
			int itemId = blueprint.data[i * 3];
			if (onlyTargetArea && groups[i] != cursorTargetArea)
			{
				continue;
			}
			if (!counts.ContainsKey(itemId))
			{
				items.Add(itemId);
				counts[itemId] = 0;
			}
			counts[itemId]++;
		}
		int[] cost = new int[items.Count * 4];
		for (int i = 0; i < items.Count; i++)
		{
			cost[i * 4] = items[i];
			cost[i * 4 + 1] = cost[i * 4 + 2] = cost[i * 4 + 3] = counts[items[i]];
		}
		return cost;
	}
}
