public class PlanetData
{
	public StarData star;

	public int index;

	public int id;

	public string name;

	public PlanetSail Sail
	{
		get
		{
			return new PlanetSail { planet = this };
		}
	}
}
