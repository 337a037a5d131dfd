// The game's statistics: told when a game has loaded.
public class GameStatData
{
	public GameLoader.SimpleResponse onLoadComplete;
}
