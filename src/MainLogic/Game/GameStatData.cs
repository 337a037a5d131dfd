// The game's statistics: production, kept as the game hands it in, and who is told when a game has loaded.
public class GameStatData
{
	public ProductionStatistics production = new ProductionStatistics();

	/// <summary>
	/// Null until something assigns a listener; production, by contrast, starts non-null.
	/// </summary>
	public GameLoader.SimpleResponse onLoadComplete;
}
