// The player of a game, standing on a planet.
public class Player
{
	public GameData gameData;

	public int planetId;

	public VectorLF3 uPosition;

	public Mecha mecha = new Mecha();

	public static Player Create(GameData data, PlanetData planet)
	{
		return new Player
		{
			gameData = data,
			planetId = planet.id,
			uPosition = planet.star.uPosition
		};
	}
}
