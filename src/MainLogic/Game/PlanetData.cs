using System.Collections.Generic;

public class PlanetData
{
	public StarData star;

	public int index;

	public int id;

	public string name;

	// the name the player gave the planet, shown instead of its own
	public string overrideName;

	public string displayName
	{
		get
		{
			return string.IsNullOrEmpty(overrideName) ? name : overrideName;
		}
	}

	public int astroId
	{
		get
		{
			return id;
		}
	}

	public PlanetFactory factory;
	public EPlanetType type;

	// the amount of its veins, as estimated when the planet was made
	public float estimatedVeinAmount;

	// the vein types found on it, and their groups (ComputePlanetVeinGroups)
	public List<int> veinTypes = new List<int>();

	public VeinGroup[] veinGroups = new VeinGroup[0];

	// its factory's index in the game's factory pools; -1 without a factory
	public int factoryIndex = -1;

	public StarData starData => star;

	public VectorLF3 uPosition;

	public float orbitalPeriod;

	// the id of its look (its colours on the star map)
	public int theme;
	public PlanetSail Sail
	{
		get
		{
			return new PlanetSail { planet = this };
		}
	}
}
