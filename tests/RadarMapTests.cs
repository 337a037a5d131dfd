/*
 * Opens the radar map's 3D view on seed-1 galaxies and checks how it builds a star system. It
 * expects one orbit object per planet under planetarySystemTrans, with one material shared by
 * same-theme planets, and a star body sized and tinted by the star's kind. It also checks the
 * camera field of view and the rendering layers. Orbits gathers those orbit components and skips
 * other children. Two smaller tests cover a guide entry's mark icon and the static list of enabled
 * scroll zones.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RadarMapTests
{
	static List<UIRadarMapPlanetOrbit> Orbits(Scene scene)
	{
		List<UIRadarMapPlanetOrbit> orbits = new List<UIRadarMapPlanetOrbit>();
		foreach (Transform child in scene.radarMap.planetarySystemTrans)
		{
			if (child.GetComponent<UIRadarMapPlanetOrbit>() is UIRadarMapPlanetOrbit orbit)
			{
				orbits.Add(orbit);
			}
		}
		return orbits;
	}

	// seed 1's galaxy: star 1 has planets of both themes, star 4 is a black hole, star 7 a neutron star
	[Fact]
	public void OpeningFormsThePlayersPlanetarySystem()
	{
		Scene scene = new Scene(1);
		scene.Frame();
		Material globe = scene.radarMap.globeBodyRenderer.sharedMaterial;
		scene.Run("radarmap");
		UIRadarMap3DControl map = scene.radarMap;
		PlanetData[] planets = GameMain.data.galaxy.stars[0].planets;
		List<UIRadarMapPlanetOrbit> orbits = Orbits(scene);
		Assert.Equal(planets.Length, orbits.Count);
		Assert.Contains(planets, p => p.theme != planets[0].theme);
		for (int i = 0; i < orbits.Count; i++)
		{
			// Same-theme orbits share one material object. Its tint is that theme's colour0 from
			// StarmapConfig.planetColors, indexed from theme 1.
			Assert.Equal(planets[i].theme == planets[0].theme, orbits[i].planetMat == orbits[0].planetMat);
			Assert.Same(orbits[i].planetMat, orbits[i].planetBodyRenderer.sharedMaterial);
			Assert.Equal(StarmapConfig.planetColors[planets[i].theme - 1].color0, orbits[i].planetMat.GetColor(StarmapConfig.propColorTint));
		}
		Assert.True(map.starBodyRenderer.gameObject.activeSelf);
		// Opening gives the globe a new material in place of the one it had before.
		Assert.NotSame(globe, map.globeBodyRenderer.sharedMaterial);
		Assert.Equal(45f, map.updatedCameraFov);

		map.playerDot.transform.localScale = Vector3.one * 2f;
		scene.Frame();
		// A frame resets the player dot's scale to one.
		Assert.Equal(Vector3.one, map.playerDot.transform.localScale);

		Material shared = orbits[0].planetMat;
		Object.Destroy(orbits[0].gameObject);
		// The material goes away with the destroyed orbit; Unity's == reports a destroyed object
		// as null.
		Assert.True(shared == null);

		// a system without planets (none is made: star 2's are taken) shows no star body
		GameMain.data.galaxy.stars[1].planets = new PlanetData[0];
		scene.Run("radarmap 2");
		Assert.False(map.starBodyRenderer.gameObject.activeSelf);
	}

	[Fact]
	public void TheStarsKindSizesAndTintsItsBody()
	{
		Scene scene = new Scene(1);
		scene.Frame();
		StarData star = GameMain.data.galaxy.stars[3];
		Assert.Equal(EStarType.BlackHole, star.type);
		Renderer body = scene.radarMap.starBodyRenderer;
		Material kept = body.sharedMaterial;
		scene.Run("radarmap 4");
		// a black hole keeps its material, tinted with its colour, and its orbits get no size
		Assert.Same(kept, body.sharedMaterial);
		// A black hole is tinted through _PhotonColor, and every orbit has zero scale.
		Assert.Equal(star.color, kept.GetColor("_PhotonColor"));
		Assert.All(Orbits(scene), o => Assert.Equal(Vector3.zero, o.transform.localScale));
		Assert.Equal(star.planetCount, Orbits(scene).Count);

		star = GameMain.data.galaxy.stars[6];
		Assert.Equal(EStarType.NeutronStar, star.type);
		scene.Run("radarmap 7");
		Assert.Equal(star.planetCount, Orbits(scene).Count);
		Assert.NotSame(kept, body.sharedMaterial);
		// A neutron star gets a new material, scaled by NStar's area size times scaleRatio. Its
		// tint is the star colour times 2 * 1.6 - 0.6 = 2.6.
		Assert.Equal(StarmapConfig.NStar.area.size * (float)scene.radarMap.scaleRatio, body.transform.localScale.x, 5);
		Assert.Equal(star.color * (2f * 1.6f - 0.6f), body.sharedMaterial.GetColor("_TintColor"));
	}

	[Fact]
	public void OnTheFirstOpenPlanetsOnTheCamerasSideAreOnTheFirstRenderingLayer()
	{
		Scene scene = new Scene(1);
		scene.Frame();
		// Moving the prefab up places every orbit on the camera's side, so each one gets rendering
		// layer mask 1.
		scene.radarMap.planetOrbitPrefab.transform.localPosition = Vector3.up;
		scene.Run("radarmap");
		Assert.All(Orbits(scene), o => Assert.Equal(1u, o.planetBodyRenderer.renderingLayerMask));
	}

	[Fact]
	public void AGuideEntryChangesItsMarkOnlyForANewType()
	{
		Scene scene = new Scene();
		Image mark = scene.guideEntry.markIcon;
		scene.Run("guide Death 1 2 3");
		Assert.Same(scene.guideEntry.arrowSprite, mark.overrideSprite);
		Assert.Equal(new Vector2(32f, 32f), mark.rectTransform.sizeDelta);
		// The Death type shows the arrow sprite at 32 pixels, and DysonAbsorbProj shows the base
		// sprite at 24.
		scene.Run("guide DysonAbsorbProj 4 5 6");
		Assert.Same(scene.guideEntry.baseSprite, mark.overrideSprite);
		Assert.Equal(new Vector2(24f, 24f), mark.rectTransform.sizeDelta);

		mark.rectTransform.sizeDelta = Vector2.one;
		// Repeating the same type leaves the hand-set size alone, but rpos still updates.
		scene.Run("guide DysonAbsorbProj 7 8 9");
		Assert.Equal(Vector2.one, mark.rectTransform.sizeDelta);
		Assert.Equal(new Vector3(7f, 8f, 9f), scene.guideEntry.rpos);
	}

	[Fact]
	public void AScrollZoneIsListedWhileEnabled()
	{
		Scene scene = new Scene();
		int count = UIScrollZone.allScrollTrans.Count;
		Assert.Contains(UIScrollZone.allScrollTrans, z => z.trans == scene.scrollZone.trans);
		// Turning a zone off removes one entry from the static list, and turning it on adds it
		// back.
		scene.Run("scrollzone off");
		Assert.Equal(count - 1, UIScrollZone.allScrollTrans.Count);
		scene.Run("scrollzone on");
		Assert.Equal(count, UIScrollZone.allScrollTrans.Count);
	}
}
