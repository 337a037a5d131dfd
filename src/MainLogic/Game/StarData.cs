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
}
