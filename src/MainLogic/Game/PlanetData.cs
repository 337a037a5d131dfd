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
}
