using UnityEngine;

public class StarData
{
	public GalaxyData galaxy;

	public int index;

	public int id;

	public int seed;

	public string name;

	// the name the player gave the star, shown instead of its own
	public string overrideName;

	public string displayName
	{
		get
		{
			return string.IsNullOrEmpty(overrideName) ? name : overrideName;
		}
	}

	public EStarType type;

	// 0 (coolest) to 1 (hottest): what a star's colour follows
	public float temperature;

	public VectorLF3 uPosition;

	public int planetCount;

	public PlanetData[] planets;

	public Color color;

	public float radius;

	// the radius of each of its planets' orbits; null without orbit data
	public double[] orbits;

	// its place in the galaxy
	public VectorLF3 position => uPosition;
}
