// The game's statistics; here the part the views read: production, kept as the game hands it in.
public class GameStatData
{
	public ProductionStatistics production = new ProductionStatistics();
}
