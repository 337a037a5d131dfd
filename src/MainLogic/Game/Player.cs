using UnityEngine;

// The player of a game, standing on a planet.
public class Player
{
	public const int kPackageSize = 180;

	public GameData gameData;

	public StorageComponent package = new StorageComponent(kPackageSize);

	public PlayerController controller = new PlayerController();

	public PlanetData planetData
	{
		get
		{
			foreach (StarData star in gameData.galaxy.stars)
			{
				foreach (PlanetData planet in star.planets)
				{
					if (planet.id == planetId)
					{
						return planet;
					}
				}
			}
			return null;
		}
	}

	public int planetId;

	public VectorLF3 uPosition;

	// the star whose system the player is in
	public StarData starData;

	public Quaternion uRotation = Quaternion.identity;

	// the place and turn on the local planet
	public VectorLF3 position;

	public Quaternion rotation = Quaternion.identity;

	public PlanetPath planetPath;

	public Mecha mecha = new Mecha();

	public static Player Create(GameData data, PlanetData planet)
	{
		return new Player
		{
			gameData = data,
			planetId = planet.id,
			uPosition = planet.star.uPosition,
			starData = planet.star,
			planetPath = new PlanetPath { startPlanet = planet, endPlanet = planet },
			controller = { actionInspect = { initialPlanet = planet } }
		};
	}
}
