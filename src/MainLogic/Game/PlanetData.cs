using System.Collections.Generic;

public class PlanetData
{
	public StarData star;

	public int index;

	public int id;

	public string name;

	public EPlanetType type;

	// the amount of its veins, as estimated when the planet was made
	public float estimatedVeinAmount;

	// the vein types found on it, and their groups (ComputePlanetVeinGroups)
	public List<int> veinTypes = new List<int>();

	public VeinGroup[] veinGroups = new VeinGroup[0];

	// its factory's index in the game's factory pools; -1 without a factory
	public int factoryIndex = -1;

	public string displayName => name;

	public StarData starData => star;

	public VectorLF3 uPosition;

	public float orbitalPeriod;

	// the id of its look (its colours on the star map)
	public int theme;
}
