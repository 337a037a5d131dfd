// Stands in for the game's production statistics (what its factories make and use, tick by tick): one entry a factory,
// indexed by the planet's factoryIndex, kept as it is handed in.
public class ProductionStatistics
{
	public FactoryProductionStat[] factoryStatPool = new FactoryProductionStat[0];
}
