// The data of one game: its galaxy and its main player.
public class GameData
{
	public GameDesc gameDesc;

	public GalaxyData galaxy;

	public Player mainPlayer;

	public GameStatData statistics = new GameStatData();

	public GalacticTransport galacticTransport = new GalacticTransport();
	public GameHistoryData history;

	public int starCount
	{
		get
		{
			return galaxy.starCount;
		}
	}

	public void SetForNewGame(GameDesc desc)
	{
		gameDesc = desc;
		galaxy = UniverseGen.CreateGalaxy(desc);
		mainPlayer = Player.Create(this, galaxy.stars[0].planets[0]);
		history = new GameHistoryData();
	}

	// groups the veins of the planet (by id): a group for each vein type found on it
	public void ComputePlanetVeinGroups(int planetId)
	{
		PlanetData planet = galaxy.stars[planetId / 100 - 1].planets[planetId % 100 - 1];
		planet.veinGroups = new VeinGroup[planet.veinTypes.Count];
		for (int i = 0; i < planet.veinGroups.Length; i++)
		{
			planet.veinGroups[i].type = planet.veinTypes[i];
		}
	}
}
