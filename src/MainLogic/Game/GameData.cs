// The data of one game: its galaxy and its main player.
public class GameData
{
	public GameDesc gameDesc;

	public GalaxyData galaxy;

	public Player mainPlayer;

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
}
