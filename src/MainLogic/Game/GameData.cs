using UnityEngine;

// The data of one game: its galaxy and its main player.
public class GameData
{
	public GameDesc gameDesc;

	public GalaxyData galaxy;

	public Player mainPlayer;

	public GameStatData statistics = new GameStatData();

	public GalacticTransport galacticTransport = new GalacticTransport();

	public GameHistoryData history = new GameHistoryData();

	// the relative frame: the universe place and turn of the local planet, which the scene is drawn about
	public VectorLF3 relativePos;

	public Quaternion relativeRot = Quaternion.identity;

	public Quaternion relativeRotInverse = Quaternion.identity;

	public int starCount
	{
		get
		{
			return galaxy.starCount;
		}
	}

	// a new game: the galaxy of desc, the player on its first star's first planet, which has its factory
	public void SetForNewGame(GameDesc desc)
	{
		gameDesc = desc;
		galaxy = UniverseGen.CreateGalaxy(desc);
		mainPlayer = Player.Create(this, galaxy.stars[0].planets[0]);
		statistics.production.AddFactory(galaxy.stars[0].planets[0], new long[0]);
		relativePos = galaxy.stars[0].uPosition;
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

	// the universe pose of a pose local to planet at a game time (a planet of this galaxy keeps its place and turn)
	public static (VectorLF3, Quaternion) GetUPoseAndRotation(Pose lpose, PlanetData planet, double time)
	{
		return (planet.star.uPosition + (VectorLF3)lpose.position, lpose.rotation);
	}

	// the history's flag that the player has arrived at a star: kept among the tech ids, in a range of its own
	public static uint ARRIVE_FLAG(int starId)
	{
		return 0x40000000u + (uint)starId;
	}
}
