/*
 * Each test builds its own Scene and drives the sector view with command strings: it opens the
 * view, switches tabs, picks planets, sets filters or starts a new game. It then checks the view's
 * entries, positions, texts and active states. The expected values come from the global
 * GameMain.data galaxy of that scene, so a test must build its Scene before it reads them. Open
 * gives every test the same starting point: seed 1, with the view already shown.
 */
using UnityEngine;
using Xunit;

public class SectorViewTests
{
	// seed 1's galaxy (8 stars, star 3 has 4 planets); the player's planet 101 has its factory from the start
	static Scene Open()
	{
		Scene scene = new Scene(1);
		scene.Run("sectorview open");
		return scene;
	}

	[Fact]
	public void OpeningListsAStarEntryPerStarAndTabsShowTheirPages()
	{
		Scene scene = Open();
		UISectorView view = scene.sectorView;
		Transform content = view.hierarchy.contentTrans;
		// One entry per star of seed 1's galaxy, stacked 200 units apart from the top: entry i
		// sits at y = -200 * i, so the fourth entry is at -600.
		Assert.Equal(8, content.childCount);
		for (int i = 0; i < 8; i++)
		{
			UISV_StarEntry entry = content.GetChild(i).GetComponent<UISV_StarEntry>();
			Assert.Same(GameMain.data.galaxy.stars[i], entry.star);
			Assert.Equal("Star " + (i + 1), entry.nameText.text);
			Assert.Equal(new Vector2(0f, -200f * i), entry.rectTrans.anchoredPosition);
		}
		// After the entries are laid out, the content rect must have grown to a positive height.
		Assert.True(((RectTransform)content).sizeDelta.y > 0f);
		Assert.True(view.hierarchy.gameObject.activeSelf);
		Assert.False(view.cabinet.gameObject.activeSelf);

		// Tab 1 swaps the star hierarchy for the cabinet, which opens in card style with only its
		// card layout group shown.
		scene.Run("sectorview tab 1");
		Assert.False(view.hierarchy.gameObject.activeSelf);
		Assert.True(view.cabinet.gameObject.activeSelf);
		Assert.Equal(EUISVLayoutStyle.CardStyle, view.cabinet.layoutStyle);
		Assert.True(view.cabinet.cardLayoutGroup.gameObject.activeSelf);
		Assert.False(view.cabinet.listLayoutGroup.gameObject.activeSelf);
		scene.Run("sectorview planet 1");
		// The stat value text has several lines, and its last line is checked here.
		Assert.EndsWith("\n0.0", view.cabinet.cardPlanetEntryPrefab.stat.valueText.text);

		scene.Run("sectorview tab 2");
		Assert.Equal(EUISVLayoutStyle.ListStyle, view.cabinet.layoutStyle);
		Assert.False(view.cabinet.cardLayoutGroup.gameObject.activeSelf);
		Assert.True(view.cabinet.listLayoutGroup.gameObject.activeSelf);

		// Repeating the tab the view is already on does not reapply the layout, so the
		// hand-enabled card group stays on; adding "force" reapplies it.
		view.cabinet.cardLayoutGroup.gameObject.SetActive(true);
		scene.Run("sectorview tab 2");
		Assert.True(view.cabinet.cardLayoutGroup.gameObject.activeSelf);
		scene.Run("sectorview tab 2 force");
		Assert.False(view.cabinet.cardLayoutGroup.gameObject.activeSelf);
	}

	[Fact]
	public void PlanetEntriesArePlacedByLayoutAndShowTheirPlanet()
	{
		Scene scene = Open();
		UISV_Cabinet cabinet = scene.sectorView.cabinet;
		PlanetData planet = GameMain.data.galaxy.stars[2].planets[2];
		// Gives planet 303, star 3's third planet, the two 302000 amounts that add up to the
		// 604.0k on its card.
		scene.Run("factory 303 302000 302000");
		scene.Run("sectorview tab 1");
		scene.Run("sectorview planet 4 303");
		UISV_PlanetEntry card = cabinet.cardPlanetEntryPrefab;
		// Cards fill rows of three starting at index 0. Planet 4 falls in column 4 % 3 = 1 and row
		// 4 / 3 = 1, which gives (395, -465). Planet 2 falls in column 2 of row 0, which gives
		// (790, 0).
		Assert.Equal(new Vector2(395f, -465f), card.rectTrans.anchoredPosition);
		Assert.Equal("Star 3 3", card.nameText.text);
		// The info text joins the planet's type, estimated vein amount and vein type count with
		// fixed labels.
		Assert.Equal($"{planet.type}-{planet.estimatedVeinAmount}-{planet.veinTypes.Count}种-开发程度 (targeting)", card.infoText.text);
		Assert.Equal($"x{planet.veinTypes.Count}\n604.0k", card.stat.valueText.text);
		scene.Run("sectorview planet 2");
		Assert.Equal(new Vector2(790f, 0f), card.rectTrans.anchoredPosition);

		scene.Run("sectorview tab 2");
		scene.Run("sectorview planet 3");
		// List rows are 64 * 1.4 = 89.6 units apart, so row 3 sits at y = -268.8.
		Assert.Equal(new Vector2(0f, -3 * 64 * 1.4f), cabinet.listPlanetEntryPrefab.rectTrans.anchoredPosition);
	}

	[Fact]
	public void FilterStatesFallBackToTheUnifiedState()
	{
		Scene scene = Open();
		UISV_FilterResult filter = scene.sectorView.hierarchy.filterResult;
		StarData star = GameMain.data.galaxy.stars[2];
		// State 2 goes to astro 302, star 3's second planet; the star and its other planets keep
		// state 0.
		scene.Run("sectorview filter 302 2");
		Assert.Equal(2, filter.GetPlanetState(star.planets[1]));
		Assert.Equal(2, filter.GetAstroState(302));
		Assert.Equal(0, filter.GetStarState(star));
		Assert.Equal(0, filter.GetPlanetState(star.planets[0]));
		// The unified state changes what the star falls back to, but planet 302 keeps its own
		// state 2. A per-star state set afterwards overrides the unified one.
		filter.SetUnifiedState(1);
		Assert.Equal(1, filter.GetStarState(star));
		Assert.Equal(2, filter.GetPlanetState(star.planets[1]));
		filter.SetStarState(star, 0);
		Assert.Equal(0, filter.GetStarState(star));
	}

	[Fact]
	public void AStarEntrysPlanetAreaTakesTheRowsOfItsStyleAndItsDistanceIsFromThePlayer()
	{
		Scene scene = Open();
		UISV_Cabinet cabinet = scene.sectorView.cabinet;
		UISV_StarEntry entry = scene.sectorView.hierarchy.starEntries[2];
		// The entry borrows the cabinet's prefabs, and its own rect serves as both layout groups,
		// so it can build planet entries by itself.
		entry.cardPlanetEntryPrefab = cabinet.cardPlanetEntryPrefab;
		entry.listPlanetEntryPrefab = cabinet.listPlanetEntryPrefab;
		entry.cardLayoutGroup = entry.listLayoutGroup = entry.rectTrans;
		// star 3's 4 planets: 2 rows of 3 cards, 4 list rows
		foreach ((EUISVLayoutStyle style, int rows) in new[] { (EUISVLayoutStyle.CardStyle, 2), (EUISVLayoutStyle.ListStyle, 4), (EUISVLayoutStyle.CardStyle, 2) })
		{
			entry.layoutStyle = style;
			entry.UpdatePlanetEntriesIfNecessary();
			Assert.Equal(rows, entry.planetEntriesHeight);
		}

		// The only filled station slot is index 100, and it has a marker; the star's distance is
		// still measured from the player's uPosition.
		GameMain.data.galacticTransport.stationPool = new StationComponent[101];
		GameMain.data.galacticTransport.stationPool[100] = new StationComponent { stationMarker = new StationMarker() };
		scene.sectorView.hierarchy.UpdateStarDists();
		Assert.Equal(VectorLF3.Distance(GameMain.data.mainPlayer.uPosition, entry.star.uPosition), entry.overall.distance);
	}

	[Fact]
	public void ANewGameFreesTheViewsEntriesAndStatistics()
	{
		Scene scene = Open();
		// A new three-star galaxy with a 9 on planet 101's factory must replace seed 1's eight
		// entries and its statistics.
		scene.Run("newgame 42 3");
		scene.Run("factory 101 9");
		scene.Run("sectorview open");
		Assert.Equal(3, scene.sectorView.hierarchy.contentTrans.childCount);
		scene.Run("sectorview tab 1");
		Assert.EndsWith("9.0", scene.sectorView.cabinet.cardPlanetEntryPrefab.stat.valueText.text);
	}
}
