/*
 * Builds the starmap and the virtual starmap under the game UI, each with hidden prefabs, and
 * registers input commands that stand for game events. Each command first changes game data (a
 * star's or planet's override name, a factory's marker list, the virtual starmap's galaxy). It
 * then hands that change to every label or to the virtual starmap, and prints what the UI now
 * shows. The starmap field must be set before LabelPrefab runs, because the label prefabs are
 * parented to it. The printers read the starmap's markers and the virtual starmap's star pool as
 * these calls left them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The starmap (the label prefabs it makes its star and planet labels from, the marker prefab its planet labels make
// markers from) and the virtual starmap (its groups and prefabs), with the input lines that stand for the game code
// around them: renames, a factory's batch build, the galaxy reset.
public partial class Scene
{
	public UIStarmap starmap;

	public UIVirtualStarmap virtualStarmap;

	public void BuildStarmap()
	{
		starmap = Child<UIStarmap>(uiGame.transform, "Starmap");
		Place(starmap, Vector2.zero, Vector2.zero, Vector2.zero).anchorMax = Vector2.one;
		starmap.markerPrefab = BuildMarkerPrefab(starmap.transform);
		UIStarmapStar starLabel = starmap.starUIPrefab = LabelPrefab<UIStarmapStar>("Star Label");
		starLabel.nameText = LabelParts(starLabel, out starLabel.bubbleBtn, out starLabel.markerIcons);
		UIStarmapPlanet planetLabel = starmap.planetUIPrefab = LabelPrefab<UIStarmapPlanet>("Planet Label");
		planetLabel.markerUIPool = new List<UIStarmapMarker>();
		planetLabel.nameText = LabelParts(planetLabel, out planetLabel.bubbleBtn, out planetLabel.markerIcons);
		BuildVirtualStarmap();
		commands["rename"] = (s, w) =>
		{
			// Number's result is truncated to an int, and First throws when no star has that id.
			// The rest of the line, joined with single spaces, becomes the name: rename 3 New Sol
			// gives star 3 the name New Sol.
			StarData star = GameMain.data.galaxy.stars.First(x => x.id == (int)Number(w[1]));
			star.overrideName = string.Join(" ", w.Skip(2));
			foreach (UIStarmapStar label in s.starmap.starUIs)
			{
				// Every star label is handed the id, not only the renamed star's label, and every
				// label's text is printed afterwards.
				label.OnStarDisplayNameChange(star.id);
				Console.WriteLine("star label " + label.star.id + ": " + label.nameText.text);
			}
		};
		commands["renameplanet"] = (s, w) =>
		{
			PlanetData planet = FindPlanet((int)Number(w[1]));
			// With no name words the override becomes empty, and PlanetData.displayName then falls
			// back to the planet's own name, so renameplanet 101 undoes an earlier rename of
			// planet 101.
			planet.overrideName = string.Join(" ", w.Skip(2));
			foreach (UIStarmapPlanet label in s.starmap.planetUIs)
			{
				// astroId returns the planet's id, so the labels get the same number the command
				// named.
				label.OnPlanetDisplayNameChange(planet.astroId);
				Console.WriteLine("planet label " + label.planet.id + ": " + label.nameText.text);
			}
		};
		// batchbuild PLANET WORD NAME...: the planet's factory builds a marker (the factory made on its first build)
		commands["batchbuild"] = (s, w) =>
		{
			PlanetData planet = FindPlanet((int)Number(w[1]));
			// The second word is the marker's word and the rest its name: batchbuild 101 A Iron
			// Mine adds a marker with word A and name Iron Mine.
			GameMain.data.statistics.production.GetOrCreateFactory(planet).markers.Add(new PlanetFactory.Marker { word = w[2], name = string.Join(" ", w.Skip(3)) });
			foreach (UIStarmapPlanet label in s.starmap.planetUIs)
			{
				label.OnFactoryBatchBuild(planet.factory);
			}
			s.PrintMarkers();
		};
		commands["markers"] = (s, w) => s.PrintMarkers();
		commands["starmap"] = (s, w) => s.starmap._Open();
		// vstarmap: the virtual starmap opens over the game's galaxy; galaxyreset COUNT [SEED]: a new galaxy replaces it
		commands["vstarmap"] = (s, w) =>
		{
			// The galaxy is assigned before OnGalaxyDataReset is called, so the reset runs on the
			// game's galaxy and not on an earlier one.
			s.virtualStarmap._Open();
			s.virtualStarmap.galaxyData = GameMain.data.galaxy;
			s.virtualStarmap.OnGalaxyDataReset();
			s.PrintStarNodes();
		};
		commands["galaxyreset"] = (s, w) =>
		{
			// The seed defaults to 1 when it is left out: galaxyreset 12 makes a 12-star galaxy
			// with seed 1.
			GameDesc desc = new GameDesc { starCount = (int)Number(w[1]), galaxySeed = w.Length > 2 ? (int)Number(w[2]) : 1 };
			s.virtualStarmap.galaxyData = UniverseGen.CreateGalaxy(desc);
			s.virtualStarmap.OnGalaxyDataReset();
			s.PrintStarNodes();
		};
	}

	static PlanetData FindPlanet(int id)
	{
		// A linear search over every star's planets; First throws when no planet has the id.
		return GameMain.data.galaxy.stars.SelectMany(x => x.planets).First(x => x.id == id);
	}

	// a label prefab (hidden), which the starmap places as the star's or planet's label
	T LabelPrefab<T>(string name) where T : Component
	{
		// The label is parented under the starmap, so the starmap field must already be set; it is
		// hidden so the prefab itself does not show.
		T label = Child<T>(starmap.transform, name);
		Place(label, Vector2.zero, Vector2.zero, new Vector2(200, 20)).pivot = new Vector2(0f, 0.5f);
		label.gameObject.SetActive(false);
		return label;
	}

	/// <summary>
	/// Returns the name text and hands back the bubble button and the marker icons through out
	/// parameters, so one call fills three fields of a label.
	/// </summary>
	static Text LabelParts(Component label, out UIButton bubbleBtn, out UIMarkerTipIcons markerIcons)
	{
		Text nameText = Part<Text>(label.transform, "Name", 0f, 0f, 200f, 20f, new Vector2(0f, 0.5f));
		nameText.raycastTarget = false;
		bubbleBtn = Button<UIButton>(Child<Image>(label.transform, "Bubble"));
		markerIcons = Child<UIMarkerTipIcons>(label.transform, "Marker Icons");
		return nameText;
	}

	// a marker: its button (left-middle at the marker's place) holds the thumbnail (icon and word) and the title
	static UIStarmapMarker BuildMarkerPrefab(Transform parent)
	{
		UIStarmapMarker marker = Child<UIStarmapMarker>(parent, "Marker Prefab");
		Vector2 left = new Vector2(0f, 0.5f);
		marker.nodeRect = Place(marker, left, Vector2.zero, new Vector2(20, 20));
		marker.bgButton = Button<UIButton>(Child<Image>(marker.transform, "Button"));
		marker.buttonRT = Place(marker.bgButton, left, Vector2.zero, new Vector2(20, 20));
		marker.thumbnailIcon = Child<Image>(marker.buttonRT, "Thumbnail");
		marker.thumbnailIcon.raycastTarget = false;
		marker.thumbnailRT = Place(marker.thumbnailIcon, left, Vector2.zero, new Vector2(20, 20));
		marker.thumbnailWord = Child<Text>(marker.thumbnailRT, "Word");
		marker.titleText = Child<Text>(marker.buttonRT, "Title");
		// The title is placed 20 units to the right, past the 20-wide button, and is
		// kTitleWrapWidth wide.
		marker.titleTextRT = Place(marker.titleText, left, new Vector2(20, 0), new Vector2(UIStarmapMarker.kTitleWrapWidth, 20));
		// Both texts take no pointer hits, which leaves those hits to the button, and both get
		// size 12 and centred alignment.
		foreach (Text text in new[] { marker.thumbnailWord, marker.titleText })
		{
			text.raycastTarget = false;
			text.fontSize = 12;
			text.alignment = TextAnchor.MiddleCenter;
		}
		marker.thumbnailBgColor = new Color(0.2f, 0.3f, 0.4f, 0.6f);
		marker.thumbnailBgHoverColor = new Color(0.3f, 0.5f, 0.7f, 0.8f);
		marker.thumbnailIconNormalColor = Color.white;
		marker.thumbnailIconHoverColor = Color.yellow;
		marker.gameObject.SetActive(false);
		return marker;
	}

	void BuildVirtualStarmap()
	{
		virtualStarmap = Child<UIVirtualStarmap>(uiGame.transform, "Virtual Starmap");
		Place(virtualStarmap, Vector2.zero, Vector2.zero, Vector2.zero).anchorMax = Vector2.one;
		// The selection and birth points go under the map group, while the prefabs sit directly
		// under the virtual starmap.
		Transform mapGroup = virtualStarmap.mapGroup = Child<Transform>(virtualStarmap.transform, "Map Group", false);
		virtualStarmap.textGroup = Child<RectTransform>(virtualStarmap.transform, "Text Group");
		virtualStarmap.starPointPrefab = Renderer<MeshRenderer>(virtualStarmap.transform, "Star Point");
		virtualStarmap.starPointSelection = Renderer<MeshRenderer>(mapGroup, "Star Point Selection");
		virtualStarmap.starPointBirth = Renderer<MeshRenderer>(mapGroup, "Star Point Birth");
		virtualStarmap.connLinePrefab = Renderer<LineRenderer>(virtualStarmap.transform, "Conn Line");
		virtualStarmap.nameTextPrefab = Child<Text>(virtualStarmap.transform, "Name Text");
		virtualStarmap.nameTextPrefab.raycastTarget = false;
		virtualStarmap.nameTextPrefab.gameObject.SetActive(false);
		virtualStarmap.starColors = new Gradient();
		// Star colour runs from orange-red at 0 through pale yellow at 0.5 to pale blue at 1,
		// fully opaque throughout.
		virtualStarmap.starColors.SetKeys(
			new[] { new GradientColorKey(new Color(1f, 0.4f, 0.2f), 0f), new GradientColorKey(new Color(1f, 0.9f, 0.6f), 0.5f), new GradientColorKey(new Color(0.6f, 0.8f, 1f), 1f) },
			new[] { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) });
		virtualStarmap.neutronStarColor = new Color(0.5f, 0.7f, 1f);
		virtualStarmap.whiteDwarfColor = new Color(0.9f, 0.9f, 1f);
		virtualStarmap.blackholeColor = new Color(0.1f, 0f, 0.2f);
		virtualStarmap.gameObject.SetActive(false);
	}

	static T Renderer<T>(Transform parent, string name) where T : Renderer
	{
		T renderer = Child<T>(parent, name, false);
		// Each renderer gets a new material of its own from the UI/VirtualStarmap shader, named
		// after the object.
		renderer.sharedMaterial = new Material(Shader.Find("UI/VirtualStarmap")) { name = name };
		renderer.gameObject.SetActive(false);
		return renderer;
	}

	void PrintMarkers()
	{
		// Prints the inspected marker, then for each marker its id, planet, word, title, button
		// world position and size, and title layout.
		Console.WriteLine("inspected marker: " + starmap.inspectMarker);
		foreach (UIStarmapMarker m in starmap.markers)
		{
			Vector3 p = m.buttonRT.position;
			Console.WriteLine($"marker {m.markerId} on {m.planet.id} '{m.thumbnailWord.text}' '{m.titleText.text}': button at ({p.x}, {p.y}) size {m.buttonRT.sizeDelta.x}x{m.buttonRT.sizeDelta.y}, title {m.titleText.alignment} {m.titleText.fontSize} {m.titleText.horizontalOverflow}");
		}
	}

	void PrintStarNodes()
	{
		// Walks the whole pool, hidden nodes included, printing each node's state, text, star
		// type, local position and point colour.
		for (int i = 0; i < virtualStarmap.starPool.Count; i++)
		{
			UIVirtualStarmap.StarNode node = virtualStarmap.starPool[i];
			Vector3 p = node.pointRenderer.transform.localPosition;
			Color c = node.pointRenderer.material.color;
			Console.WriteLine($"star node {i}: {(node.active ? "active" : "hidden")} point {(node.pointRenderer.gameObject.activeSelf ? "shown" : "hidden")} '{node.nameText.text}' {node.starData.type} at ({p.x:0.##}, {p.y:0.##}, {p.z:0.##}) colour ({c.r:0.##}, {c.g:0.##}, {c.b:0.##})");
		}
	}
}
