// Stands in for the game's factory system as its production statistics hold it (what its factories make and use,
// tick by tick): one entry a factory, indexed by the planet's factoryIndex, kept as it is handed in; and each planet's
// factory, made on its first build.
public class ProductionStatistics
{
	public FactoryProductionStat[] factoryStatPool = new FactoryProductionStat[0];

	// a factory starts on the planet: its entry gets a generator making each given power per tick, and the planet
	// the entry's index
	public void AddFactory(PlanetData planet, long[] powers)
	{
		FactoryProductionStat factory = new FactoryProductionStat();
		factory.powerGenStat.machCursor = powers.Length + 1;
		factory.powerGenStat.machPool = new PowerMachineStat[powers.Length + 1];
		for (int i = 0; i < powers.Length; i++)
		{
			factory.powerGenStat.machPool[i + 1].genGlobalPowerPerTick = powers[i];
		}
		planet.factoryIndex = factoryStatPool.Length;
		factoryStatPool = [.. factoryStatPool, factory];
	}

	public PlanetFactory GetOrCreateFactory(PlanetData planet)
	{
		return planet.factory ??= new PlanetFactory { planet = planet };
	}
}
