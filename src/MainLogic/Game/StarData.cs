using UnityEngine;

public class StarData
{
	public GalaxyData galaxy;

	public int index;

	public int id;

	public int seed;

	public string name;

	public VectorLF3 uPosition;

	public int planetCount;

	public PlanetData[] planets;

	public EStarType type;

	public Color color;

	public float radius;

	// the radius of each of its planets' orbits; null without orbit data
	public double[] orbits;

	// its place in the galaxy
	public VectorLF3 position => uPosition;
}
