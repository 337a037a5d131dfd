using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The sector view (J17), loaded in code under the game UI; the objects its prefabs would hold are set as the scene
// would. Input lines: `galaxy N1 N2 ...` makes a galaxy with a star of Ni planets for each number, `sectorview ...`
// opens the view, sets its tab, places and refreshes a planet entry, sets a filter state.
public partial class Scene
{
	public UISectorView sectorView;

	public void BuildSectorView()
	{
		sectorView = UISectorView.Load((RectTransform)uiGame.transform, "Sector View");
		UISV_Hierarchy hierarchy = sectorView.hierarchy;
		hierarchy.rectTrans = (RectTransform)hierarchy.transform;
		hierarchy.scrollView = Child<ScrollRect>(hierarchy.transform, "Scroll View");
		hierarchy.scrollView.content = hierarchy.contentTrans = Child<RectTransform>(hierarchy.scrollView.transform, "Content");
		UISV_StarEntry star = hierarchy.starEntryPrefab = Child<UISV_StarEntry>(hierarchy.transform, "Star Entry");
		star.rectTrans = (RectTransform)star.transform;
		star.nameText = Child<Text>(star.transform, "Name");
		star.planetCountText = Child<Text>(star.transform, "Planet Count");
		UISV_Cabinet cabinet = sectorView.cabinet;
		cabinet.rectTrans = (RectTransform)cabinet.transform;
		cabinet.cardLayoutGroup = Child<RectTransform>(cabinet.transform, "Card Group");
		cabinet.listLayoutGroup = Child<RectTransform>(cabinet.transform, "List Group");
		cabinet.cardPlanetEntryPrefab = PlanetEntry(cabinet.cardLayoutGroup, EUISVLayoutStyle.CardStyle);
		cabinet.listPlanetEntryPrefab = PlanetEntry(cabinet.listLayoutGroup, EUISVLayoutStyle.ListStyle);
		commands["galaxy"] = (s, w) => MakeGalaxy(Array.ConvertAll(w[1..], int.Parse));
		commands["sectorview"] = (s, w) => s.SectorViewLine(w);
	}

	static UISV_PlanetEntry PlanetEntry(RectTransform group, EUISVLayoutStyle style)
	{
		UISV_PlanetEntry entry = Child<UISV_PlanetEntry>(group, style + " Planet Entry");
		entry.rectTrans = (RectTransform)entry.transform;
		entry.layoutStyle = style;
		entry.nameText = Child<Text>(entry.transform, "Name");
		entry.infoText = Child<Text>(entry.transform, "Info");
		UISV_PlanetStatEntry stat = entry.stat = Child<UISV_PlanetStatEntry>(entry.transform, "Stat");
		stat.rectTrans = (RectTransform)stat.transform;
		stat.valueText = Child<Text>(stat.transform, "Value");
		stat.iconImage = Child<Image>(stat.transform, "Icon");
		stat.powerSprite = new Sprite { name = "power" };
		return entry;
	}

	// a new galaxy for the running game, a star for each count of planets; planet j orbits at j+1 AU, has theme
	// j%2+1, veins and a factory whose two generators make 1000 x its id each tick; the player is on star 1's first
	// planet
	public static void MakeGalaxy(int[] planetCounts)
	{
		GameData data = GameMain.data;
		GalaxyData galaxy = new GalaxyData { seed = data.galaxy.seed, starCount = planetCounts.Length, stars = new StarData[planetCounts.Length] };
		List<FactoryProductionStat> factories = new List<FactoryProductionStat>();
		for (int i = 0; i < galaxy.starCount; i++)
		{
			StarData star = galaxy.stars[i] = new StarData { galaxy = galaxy, index = i, id = i + 1, seed = 1000 + i, name = "Star " + (i + 1), uPosition = new VectorLF3(4.0 * i, 0.0, 0.0), planetCount = planetCounts[i] };
			star.planets = new PlanetData[star.planetCount];
			star.color = new Color(1f, 0.9f, 0.7f);
			star.radius = 1.2f;
			star.orbits = new double[star.planetCount];
			for (int j = 0; j < star.planetCount; j++)
			{
				PlanetData planet = star.planets[j] = new PlanetData { star = star, index = j, id = star.id * 100 + j + 1, name = star.name + " " + (j + 1), type = (EPlanetType)(j % 5 + 1), estimatedVeinAmount = 1500.5f * (j + 1), factoryIndex = factories.Count };
				star.orbits[j] = 40000.0 * (j + 1);
				planet.uPosition = new VectorLF3(star.uPosition.x * 2400000.0 + Math.Cos(j) * star.orbits[j], 0.0, star.uPosition.z * 2400000.0 + Math.Sin(j) * star.orbits[j]);
				planet.orbitalPeriod = 3600f * (j + 1);
				planet.theme = j % 2 + 1;
				for (int v = 1; v <= j + 1; v++)
				{
					planet.veinTypes.Add(v);
				}
				FactoryProductionStat factory = new FactoryProductionStat();
				factory.powerGenStat.machCursor = 3;
				factory.powerGenStat.machPool = new PowerMachineStat[3];
				factory.powerGenStat.machPool[1].genGlobalPowerPerTick = factory.powerGenStat.machPool[2].genGlobalPowerPerTick = planet.id * 1000L;
				factories.Add(factory);
			}
		}
		data.galaxy = galaxy;
		data.statistics.production.factoryStatPool = factories.ToArray();
		data.mainPlayer = Player.Create(data, galaxy.stars[0].planets[0]);
		Console.WriteLine($"galaxy: {galaxy.starCount} stars, {factories.Count} planets");
	}

	void SectorViewLine(string[] w)
	{
		UISV_Cabinet cabinet = sectorView.cabinet;
		switch (w[1])
		{
			case "open":
				PlanetData home = GameMain.data.galaxy.stars[GameMain.data.mainPlayer.planetId / 100 - 1].planets[0];
				cabinet.cardPlanetEntryPrefab.planet ??= home;
				cabinet.listPlanetEntryPrefab.planet ??= home;
				sectorView._Open();
				Frame();
				Transform content = sectorView.hierarchy.contentTrans;
				List<string> names = new List<string>();
				foreach (Transform entry in content)
				{
					names.Add(entry.GetComponent<UISV_StarEntry>().star.name);
				}
				Console.WriteLine($"sector view: {content.childCount} star entries: {string.Join(", ", names)}; {SectorPage()}");
				break;
			case "tab":
				sectorView.SetTabIndex(int.Parse(w[2]), w.Length > 3 && w[3] == "force");
				Console.WriteLine(SectorPage());
				break;
			case "planet":
				UISV_PlanetEntry planetEntry = cabinet.layoutStyle == EUISVLayoutStyle.CardStyle ? cabinet.cardPlanetEntryPrefab : cabinet.listPlanetEntryPrefab;
				planetEntry.ordinal = int.Parse(w[2]);
				if (w.Length > 3)
				{
					int id = int.Parse(w[3]);
					planetEntry.planet = GameMain.data.galaxy.stars[id / 100 - 1].planets[id % 100 - 1];
				}
				planetEntry.CalculatePosition();
				planetEntry.ApplyUIPosition();
				planetEntry.Refresh();
				Console.WriteLine($"{planetEntry.layoutStyle} entry {planetEntry.ordinal} at {planetEntry.rectTrans.anchoredPosition}: {planetEntry.nameText.text} | {planetEntry.infoText.text} | {planetEntry.stat.valueText.text.Replace("\n", "\\n")}");
				break;
			case "filter":
				int planetId = int.Parse(w[2]);
				PlanetData planet = GameMain.data.galaxy.stars[planetId / 100 - 1].planets[planetId % 100 - 1];
				UISV_FilterResult filter = sectorView.hierarchy.filterResult;
				filter.SetPlanetState(planet, int.Parse(w[3]));
				Console.WriteLine($"filter: planet {planetId} state {filter.GetPlanetState(planet)}, star {planet.star.id} state {filter.GetStarState(planet.star)} (unified {filter.unifiedState})");
				break;
		}
	}

	string SectorPage()
	{
		UISV_Cabinet cabinet = sectorView.cabinet;
		return $"tab {sectorView.tabIndex}: hierarchy {Shown(sectorView.hierarchy)}, cabinet {Shown(cabinet)} ({cabinet.layoutStyle}: cards {Shown(cabinet.cardLayoutGroup)}, list {Shown(cabinet.listLayoutGroup)})";
	}

	static string Shown(Component comp)
	{
		return comp.gameObject.activeInHierarchy ? "shown" : "hidden";
	}
}
