using System;

// A storage of item grids (the player's package): each grid holds a count of one item.
public class StorageComponent
{
	public struct GRID
	{
		public int itemId;

		public int count;
	}

	public GRID[] grids;

	public StorageComponent(int size)
	{
		grids = new GRID[size];
	}

	public int GetItemCount(int itemId)
	{
		int count = 0;
		foreach (GRID grid in grids)
		{
			count += grid.itemId == itemId ? grid.count : 0;
		}
		return count;
	}

	// adds to the grid that holds the item, else to the first empty grid; false when the storage is full
	public bool AddItem(int itemId, int count)
	{
		int index = Array.FindIndex(grids, grid => grid.itemId == itemId && grid.count > 0);
		index = index < 0 ? Array.FindIndex(grids, grid => grid.count == 0) : index;
		if (index < 0)
		{
			return false;
		}
		grids[index].itemId = itemId;
		grids[index].count += count;
		return true;
	}
}
