/*
 * The tests drive the starmap UI through Scene commands and check what the labels and markers
 * show. One test clicks build markers to inspect them and clear them. One renames stars and
 * planets after a new game. One resets the galaxy while the virtual starmap is shown and checks
 * how its star and connection pools follow the new star count.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StarmapTests
{
	static void Click(Scene scene, Vector3 at, int button)
	{
		// Each click lands 5 units right of the given point.
		scene.Run($"move {at.x + 5} {at.y}");
		scene.Run("down " + button);
		scene.Run("up " + button);
	}

	static void AssertTitle(UIStarmapMarker marker, TextAnchor alignment, int size, HorizontalWrapMode overflow)
	{
		// Compares alignment, font size and horizontal overflow as one tuple.
		Assert.Equal((alignment, size, overflow), (marker.titleText.alignment, marker.titleText.fontSize, marker.titleText.horizontalOverflow));
	}

	[Fact]
	public void ALeftClickInspectsAMarkerAndASecondClickClearsIt()
	{
		Scene scene = new Scene();
		scene.Run("starmap");
		scene.Run("batchbuild 101 Fe Iron mine");
		scene.Run("batchbuild 101 Cu Copper mine");
		// Markers from batch builds on planet 101 stay on that planet's UI; planet 102 has none.
		Assert.Empty(scene.starmap.planetUIs.First(l => l.planet.id == 102).markerUIPool);
		UIStarmapMarker[] markers = scene.starmap.planetUIs.First(l => l.planet.id == 101).markerUIPool.ToArray();
		Assert.Equal(new[] { "Iron mine", "Copper mine" }, markers.Select(m => m.titleText.text));
		Assert.Equal(new[] { 0, 1 }, markers.Select(m => scene.starmap.markers.IndexOf(m)));

		Click(scene, markers[0].buttonRT.position, 0);
		Assert.Equal(0, scene.starmap.inspectMarker);
		AssertTitle(markers[0], TextAnchor.MiddleLeft, 15, HorizontalWrapMode.Overflow);
		// An inspected title switches to size 15 on one line, and the button width becomes 20 plus
		// 7.5 per character, rounded up. "Iron mine" has 9 characters, so the width is 20 +
		// ceil(67.5) = 88.
		Assert.Equal(20 + Mathf.Ceil(9 * 7.5f), markers[0].buttonRT.sizeDelta.x);

		// Inspecting a second marker moves inspection to it and returns the first title to its
		// centred, wrapped style.
		Click(scene, markers[1].buttonRT.position, 0);
		Assert.Equal(1, scene.starmap.inspectMarker);
		AssertTitle(markers[0], TextAnchor.MiddleCenter, 12, HorizontalWrapMode.Wrap);
		AssertTitle(markers[1], TextAnchor.MiddleLeft, 15, HorizontalWrapMode.Overflow);

		// Clicking the inspected marker again clears inspection to -1, and the button width drops
		// back to 20 plus the wrap width.
		Click(scene, markers[1].buttonRT.position, 0);
		Assert.Equal(-1, scene.starmap.inspectMarker);
		AssertTitle(markers[1], TextAnchor.MiddleCenter, 12, HorizontalWrapMode.Wrap);
		Assert.Equal(20 + UIStarmapMarker.kTitleWrapWidth, markers[1].buttonRT.sizeDelta.x);

		// Button 1 does not inspect.
		Click(scene, markers[0].buttonRT.position, 1);
		Assert.Equal(-1, scene.starmap.inspectMarker);
		AssertTitle(markers[0], TextAnchor.MiddleCenter, 12, HorizontalWrapMode.Wrap);
	}

	[Fact]
	public void AfterANewGameARenameReachesOnlyItsOwnLabelOfTheNewGalaxy()
	{
		Scene scene = new Scene();
		scene.Run("newgame 42 3");
		// Two frames pass before the renames, so each rename reaches labels built for the new
		// galaxy.
		scene.Run("frames 2");
		scene.Run("rename 2 Alpha");
		scene.Run("renameplanet 201 Rocky");
		Text StarLabel(int id) => scene.starmap.starUIs.First(l => l.star.id == id).nameText;
		Text PlanetLabel(int id) => scene.starmap.planetUIs.First(l => l.planet.id == id).nameText;
		Assert.Equal(3, scene.starmap.starUIs.Count);
		Assert.Equal(("Star 1", "Alpha"), (StarLabel(1).text, StarLabel(2).text));
		Assert.Equal(("Rocky", "Star 1 1"), (PlanetLabel(201).text, PlanetLabel(101).text));
	}

	[Fact]
	public void AGalaxyResetWhileShownHidesThePoolsAndActivatesANodeEachStar()
	{
		Scene scene = new Scene();
		scene.Frame();
		UIVirtualStarmap map = scene.virtualStarmap;
		map.galaxyData = GameMain.data.galaxy;
		// A reset while the map is hidden builds no star nodes.
		map.OnGalaxyDataReset();
		Assert.Empty(map.starPool);

		scene.Run("vstarmap");
		Assert.Equal(8, map.starPool.Count(n => n.active));
		LineRenderer line = Object.Instantiate(map.connLinePrefab, map.mapGroup);
		line.gameObject.SetActive(true);
		// This connection node is added by hand so the test can check that a reset turns it off.
		map.connPool.Add(new UIVirtualStarmap.ConnNode { active = true, lineRenderer = line });

		// The pool keeps its 8 nodes after shrinking to 3 stars: the first 3 are turned on and the
		// other 5 are hidden.
		scene.Run("galaxyreset 3 5");
		StarData[] stars = map.galaxyData.stars;
		Assert.Equal(3, stars.Length);
		for (int i = 0; i < 8; i++)
		{
			UIVirtualStarmap.StarNode node = map.starPool[i];
			Assert.Equal(i < 3, node.active);
			Assert.Equal(i < 3, node.pointRenderer.gameObject.activeSelf);
		}
		for (int i = 0; i < 3; i++)
		{
			UIVirtualStarmap.StarNode node = map.starPool[i];
			Assert.Equal(stars[i].name, node.nameText.text);
			Assert.Equal((float)stars[i].uPosition.x, node.pointRenderer.transform.localPosition.x);
		}
		Assert.Equal(EStarType.WhiteDwarf, stars[1].type);
		// A white dwarf uses the fixed white-dwarf colour; other stars take the gradient colour at
		// their temperature.
		Assert.Equal(map.whiteDwarfColor, map.starPool[1].pointRenderer.material.color);
		Assert.Equal(map.starColors.Evaluate(stars[0].temperature), map.starPool[0].pointRenderer.material.color);
		Assert.False(map.connPool[0].active || line.gameObject.activeSelf);
	}
}
