using System;

// Makes a galaxy from a game description: its stars, their places and their planets, all from the seed.
public static class UniverseGen
{
	public static GalaxyData CreateGalaxy(GameDesc desc)
	{
		Random random = new Random(desc.galaxySeed);
		GalaxyData galaxy = new GalaxyData
		{
			seed = desc.galaxySeed,
			starCount = desc.starCount,
			stars = new StarData[desc.starCount]
		};
		for (int i = 0; i < galaxy.starCount; i++)
		{
			double angle = random.NextDouble() * Math.PI * 2.0;
			double distance = i == 0 ? 0.0 : 2.0 + random.NextDouble() * 10.0 * Math.Sqrt(galaxy.starCount);
			StarData star = new StarData
			{
				galaxy = galaxy,
				index = i,
				id = i + 1,
				seed = random.Next(),
				name = "Star " + (i + 1),
				uPosition = new VectorLF3(Math.Cos(angle) * distance, (random.NextDouble() - 0.5) * 2.0, Math.Sin(angle) * distance),
				planetCount = random.Next(1, 5)
			};
			// the star's kind and colour from its own seed (the first star, where the game begins, is a main-sequence star)
			Random starRandom = new Random(star.seed);
			double kind = i == 0 ? 0.0 : starRandom.NextDouble();
			star.type = kind < 0.6 ? EStarType.MainSeqStar : kind < 0.7 ? EStarType.GiantStar : kind < 0.8 ? EStarType.WhiteDwarf : kind < 0.9 ? EStarType.NeutronStar : EStarType.BlackHole;
			star.temperature = (float)starRandom.NextDouble();
			star.planets = new PlanetData[star.planetCount];
			for (int j = 0; j < star.planetCount; j++)
			{
				star.planets[j] = new PlanetData
				{
					star = star,
					index = j,
					id = star.id * 100 + j + 1,
					name = star.name + " " + (j + 1)
				};
			}
			galaxy.stars[i] = star;
		}
		return galaxy;
	}
}
