/*
 * BuildSectorView gives the loaded view's hierarchy and cabinet the child objects their code
 * reads, then registers two commands; SectorViewLine dispatches on the second word and prints what
 * the view shows afterwards. Planet ids are the star number times 100 plus the planet number, both
 * counted from 1, so id 203 names stars[1].planets[2]. The cabinet's two planet-entry prefabs, one
 * for each layout style, are the only planet entries that this code places and refreshes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The sector view, loaded in code under the game UI; the objects its prefabs would hold are set as the scene
// would. Input lines: `factory ID POWER...` starts a factory on planet ID (the game's factory system), `sectorview ...`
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
		// The scroll view's content and the hierarchy's contentTrans are the same object; the open
		// case lists the star entries from its children.
		hierarchy.scrollView.content = hierarchy.contentTrans = Child<RectTransform>(hierarchy.scrollView.transform, "Content");
		UISV_StarEntry star = hierarchy.starEntryPrefab = Child<UISV_StarEntry>(hierarchy.transform, "Star Entry");
		star.rectTrans = (RectTransform)star.transform;
		star.nameText = Child<Text>(star.transform, "Name");
		star.planetCountText = Child<Text>(star.transform, "Planet Count");
		UISV_Cabinet cabinet = sectorView.cabinet;
		cabinet.rectTrans = (RectTransform)cabinet.transform;
		cabinet.cardLayoutGroup = Child<RectTransform>(cabinet.transform, "Card Group");
		cabinet.listLayoutGroup = Child<RectTransform>(cabinet.transform, "List Group");
		// Each layout style gets its own entry under its own group, named after the style, e.g.
		// "CardStyle Planet Entry".
		cabinet.cardPlanetEntryPrefab = PlanetEntry(cabinet.cardLayoutGroup, EUISVLayoutStyle.CardStyle);
		cabinet.listPlanetEntryPrefab = PlanetEntry(cabinet.listLayoutGroup, EUISVLayoutStyle.ListStyle);
		// Every word after the planet id is a power, so `factory 203` alone passes an empty array.
		commands["factory"] = (s, w) => AddFactory(int.Parse(w[1]), Array.ConvertAll(w[2..], long.Parse));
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
		stat.powerSprite = WidgetSprite("power");
		return entry;
	}

	// the game's factory system starts a factory on planet ID, whose generators make the given powers
	public static void AddFactory(int planetId, long[] powers)
	{
		// For id 203: 203 / 100 - 1 = 1 picks the second star, 203 % 100 - 1 = 2 its third planet.
		PlanetData planet = GameMain.data.galaxy.stars[planetId / 100 - 1].planets[planetId % 100 - 1];
		GameMain.data.statistics.production.AddFactory(planet, powers);
		Console.WriteLine($"factory {planet.factoryIndex} on {planet.displayName} ({planetId}): {powers.Length} generators");
	}

	void SectorViewLine(string[] w)
	{
		UISV_Cabinet cabinet = sectorView.cabinet;
		switch (w[1])
		{
			case "open":
				// Only the star part of the player's planet id is used; home is always that star's
				// first planet.
				PlanetData home = GameMain.data.galaxy.stars[GameMain.data.mainPlayer.planetId / 100 - 1].planets[0];
				// Both prefabs get a valid planet before the view opens: a prefab keeps its own
				// planet if that planet's star is in the galaxy, otherwise it takes home.
				cabinet.cardPlanetEntryPrefab.planet = InGalaxy(cabinet.cardPlanetEntryPrefab.planet, home);
				cabinet.listPlanetEntryPrefab.planet = InGalaxy(cabinet.listPlanetEntryPrefab.planet, home);
				sectorView._Open();
				// The star entries are read only after Frame() returns.
				Frame();
				Transform content = sectorView.hierarchy.contentTrans;
				List<string> names = new List<string>();
				foreach (Transform entry in content)
				{
					// Every child of the content is read as a UISV_StarEntry.
					names.Add(entry.GetComponent<UISV_StarEntry>().star.name);
				}
				Console.WriteLine($"sector view: {content.childCount} star entries: {string.Join(", ", names)}; {SectorPage()}");
				break;
			case "tab":
				// Force is on only when the fourth word is exactly "force".
				sectorView.SetTabIndex(int.Parse(w[2]), w.Length > 3 && w[3] == "force");
				Console.WriteLine(SectorPage());
				break;
			case "planet":
				// The entry of the cabinet's current style; any style other than CardStyle takes
				// the list entry.
				UISV_PlanetEntry planetEntry = cabinet.layoutStyle == EUISVLayoutStyle.CardStyle ? cabinet.cardPlanetEntryPrefab : cabinet.listPlanetEntryPrefab;
				planetEntry.ordinal = int.Parse(w[2]);
				// With no planet id the entry keeps the planet it already has.
				if (w.Length > 3)
				{
					int id = int.Parse(w[3]);
					planetEntry.planet = GameMain.data.galaxy.stars[id / 100 - 1].planets[id % 100 - 1];
				}
				// Position is calculated and applied before the refresh, so the printed
				// anchoredPosition is the new one.
				planetEntry.CalculatePosition();
				planetEntry.ApplyUIPosition();
				planetEntry.Refresh();
				// Line breaks in the stat text are printed as \n to keep the output on one line.
				Console.WriteLine($"{planetEntry.layoutStyle} entry {planetEntry.ordinal} at {planetEntry.rectTrans.anchoredPosition}: {planetEntry.nameText.text} | {planetEntry.infoText.text} | {planetEntry.stat.valueText.text.Replace("\n", "\\n")}");
				break;
			case "filter":
				int planetId = int.Parse(w[2]);
				PlanetData planet = GameMain.data.galaxy.stars[planetId / 100 - 1].planets[planetId % 100 - 1];
				UISV_FilterResult filter = sectorView.hierarchy.filterResult;
				// The state is set on the planet, then the planet's, its star's and the unified
				// state are read back.
				filter.SetPlanetState(planet, int.Parse(w[3]));
				Console.WriteLine($"filter: planet {planetId} state {filter.GetPlanetState(planet)}, star {planet.star.id} state {filter.GetStarState(planet.star)} (unified {filter.unifiedState})");
				break;
		}
	}

	// an entry keeps its planet while that planet is in the running game's galaxy
	static PlanetData InGalaxy(PlanetData planet, PlanetData home)
	{
		// A null planet takes home; otherwise membership is checked by the planet's star among the
		// galaxy's stars.
		return planet != null && Array.IndexOf(GameMain.data.galaxy.stars, planet.star) >= 0 ? planet : home;
	}

	string SectorPage()
	{
		UISV_Cabinet cabinet = sectorView.cabinet;
		return $"tab {sectorView.tabIndex}: hierarchy {Shown(sectorView.hierarchy)}, cabinet {Shown(cabinet)} ({cabinet.layoutStyle}: cards {Shown(cabinet.cardLayoutGroup)}, list {Shown(cabinet.listLayoutGroup)})";
	}

	static string Shown(Component comp)
	{
		// activeInHierarchy, so a component under an inactive parent reads as hidden.
		return comp.gameObject.activeInHierarchy ? "shown" : "hidden";
	}
}
