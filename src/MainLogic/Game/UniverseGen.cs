using System;
using UnityEngine;
using Random = System.Random;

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
			// its colour by kind and temperature (red when cool, through yellow-white, to blue-white when hot; a giant is
			// a cooler one) and its radius in sun radii
			float temperature = star.type == EStarType.GiantStar ? star.temperature * 0.5f : star.temperature;
			star.color = star.type == EStarType.BlackHole ? new Color(1f, 0.6f, 0.3f) : star.type == EStarType.NeutronStar ? new Color(0.6f, 0.8f, 1f) : star.type == EStarType.WhiteDwarf ? new Color(0.9f, 0.95f, 1f) : Color.Lerp(Color.Lerp(new Color(1f, 0.45f, 0.25f), new Color(1f, 0.95f, 0.85f), temperature * 2f), new Color(0.7f, 0.8f, 1f), temperature * 2f - 1f);
			star.radius = star.type == EStarType.MainSeqStar ? 0.6f + star.temperature : star.type == EStarType.GiantStar ? 5f + 10f * (float)starRandom.NextDouble() : star.type == EStarType.WhiteDwarf ? 0.2f : 0.1f;
			star.planets = new PlanetData[star.planetCount];
			star.orbits = new double[star.planetCount];
			for (int j = 0; j < star.planetCount; j++)
			{
				PlanetData planet = star.planets[j] = new PlanetData
				{
					star = star,
					index = j,
					id = star.id * 100 + j + 1,
					name = star.name + " " + (j + 1)
				};
				// its orbit (the j-th from the star, j+0.5 to j+1.3 AU of 40000 units) at an angle; its period by Kepler's law
				star.orbits[j] = 40000.0 * (j + 0.5 + starRandom.NextDouble() * 0.8);
				double orbitAngle = starRandom.NextDouble() * Math.PI * 2.0;
				planet.uPosition = new VectorLF3(star.uPosition.x * 2400000.0 + Math.Cos(orbitAngle) * star.orbits[j], star.uPosition.y * 2400000.0, star.uPosition.z * 2400000.0 + Math.Sin(orbitAngle) * star.orbits[j]);
				planet.orbitalPeriod = (float)(3600.0 * Math.Pow(star.orbits[j] / 40000.0, 1.5));
				planet.type = (EPlanetType)starRandom.Next(1, 6);
				planet.theme = StarmapConfig.planetColors[starRandom.Next(StarmapConfig.planetColors.Length)].themeId;
				// its veins: a few vein types (none on a gas giant), each with an amount
				int veinTypeCount = planet.type == EPlanetType.Gas ? 0 : starRandom.Next(1, 5);
				for (int v = 0; v < veinTypeCount; v++)
				{
					int veinType = LDB.veins.ids[starRandom.Next(LDB.veins.ids.Length)];
					if (!planet.veinTypes.Contains(veinType))
					{
						planet.veinTypes.Add(veinType);
						planet.estimatedVeinAmount += (float)Math.Round(starRandom.NextDouble() * 500000.0);
					}
				}
			}
			galaxy.stars[i] = star;
		}
		return galaxy;
	}
}
