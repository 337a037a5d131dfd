// The production statistics: one entry a factory, indexed by the planet's factoryIndex.
public class ProductionStatistics
{
	public FactoryProductionStat[] factoryStatPool = new FactoryProductionStat[0];
}
