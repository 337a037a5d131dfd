using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The radar map's 3D control with its camera, render texture, globe, player dot, planetary system, star body and
// planet orbit prefab; a radar map guide entry; a scroll zone. Input lines: `radarmap [STAR]` opens the control on the
// player's star (or puts the player at star STAR first), `guide TYPE X Y Z` sets the guide entry, `scrollzone on|off`.
public partial class Scene
{
	public UIRadarMap3DControl radarMap;

	public UIRadarMapGuideEntry guideEntry;

	public UIScrollZone scrollZone;

	public void BuildRadarMap()
	{
		radarMap = Child<UIRadarMap3DControl>(uiGame.transform, "Radar Map 3D");
		// The camera, globe, dot, star body and orbit prefab are 3D objects, built without a
		// RectTransform.
		radarMap.cam = Child<Camera>(radarMap.transform, "Radar Camera", false);
		// The camera draws into a 512 by 512 texture with a 24-bit depth buffer, and the control
		// keeps that same texture as rtex.
		radarMap.cam.targetTexture = radarMap.rtex = new RenderTexture(512, 512, 24);
		radarMap.globeBodyRenderer = Child<MeshRenderer>(radarMap.transform, "Globe", false);
		radarMap.globeBodyRenderer.sharedMaterial = new Material(Shader.Find("Radar Map/Globe")) { name = "globe" };
		radarMap.spaceGlobeObject = radarMap.globeBodyRenderer.gameObject;
		radarMap.playerDot = Child<MeshRenderer>(radarMap.transform, "Player Dot", false);
		radarMap.planetarySystemTrans = Child<Transform>(radarMap.transform, "Planetary System", false);
		radarMap.starBodyRenderer = Child<MeshRenderer>(radarMap.planetarySystemTrans, "Star Body", false);
		radarMap.starBodyRenderer.sharedMaterial = new Material(Shader.Find("Star Map/Star")) { name = "star" };
		radarMap.planetOrbitPrefab = Child<UIRadarMapPlanetOrbit>(radarMap.transform, "Planet Orbit", false);
		radarMap.planetOrbitPrefab.planetBodyRenderer = Child<MeshRenderer>(radarMap.planetOrbitPrefab.transform, "Planet Body", false);
		uiGame.uiGalaxyStarMap = new UIGalaxyStarMap();

		guideEntry = Child<UIRadarMapGuideEntry>(uiGame.transform, "Radar Map Guide Entry");
		guideEntry.rectTrans = (RectTransform)guideEntry.transform;
		guideEntry.markIcon = Child<Image>(guideEntry.transform, "Mark");
		guideEntry.arrowSprite = WidgetSprite("arrow");
		guideEntry.baseSprite = WidgetSprite("base");
		guideEntry.hiveSprite = WidgetSprite("hive");
		guideEntry.tinderSprite = WidgetSprite("tinder");
		// The guide entry and the scroll zone both use the radar map's camera.
		guideEntry.mapCam = radarMap.cam;

		GameObject zone = new GameObject("Scroll Zone", typeof(RectTransform));
		// The zone stays inactive while it is parented and set up, so its component's Awake and
		// OnEnable run only at the activation below, after trans and cam are set.
		zone.SetActive(false);
		zone.transform.SetParent(uiGame.transform, false);
		scrollZone = zone.AddComponent<UIScrollZone>();
		scrollZone.trans = (RectTransform)zone.transform;
		scrollZone.cam = radarMap.cam;
		zone.SetActive(true);

		// STAR is 1-based, so 1 picks stars[0]; 0 or no word keeps the player's current star.
		commands["radarmap"] = (s, w) => s.OpenRadarMap(w.Length > 1 ? int.Parse(w[1]) : 0);
		commands["guide"] = (s, w) =>
		{
			// TYPE must match an ERadarMapGuideType name exactly, case included.
			s.guideEntry.Set(Enum.Parse<ERadarMapGuideType>(w[1]), new Vector3(Number(w[2]), Number(w[3]), Number(w[4])));
			Image mark = s.guideEntry.markIcon;
			Console.WriteLine($"guide {s.guideEntry.guideType} at {s.guideEntry.rpos}: {mark.overrideSprite.name} sprite, {mark.rectTransform.sizeDelta.x}x{mark.rectTransform.sizeDelta.y}");
		};
		commands["scrollzone"] = (s, w) =>
		{
			s.scrollZone.gameObject.SetActive(w[1] == "on");
			Console.WriteLine($"scroll zones: {UIScrollZone.allScrollTrans.Count}");
		};
	}

	// the star map lays the galaxy out, then the radar map's 3D control opens on the player's star (star STAR when given)
	void OpenRadarMap(int star)
	{
		if (star > 0)
		{
			GameMain.data.mainPlayer.starData = GameMain.data.galaxy.stars[star - 1];
		}
		uiGame.uiGalaxyStarMap.LayOutGalaxy();
		// It is closed first, so a control that is already open opens afresh on the current star.
		radarMap._Close();
		radarMap._Open();
		List<string> orbits = new List<string>();
		foreach (Transform child in radarMap.planetarySystemTrans)
		{
			// Only children with a planet orbit are counted, which leaves out the star body under
			// the same parent.
			UIRadarMapPlanetOrbit orbit = child.GetComponent<UIRadarMapPlanetOrbit>();
			if (orbit != null)
			{
				orbits.Add($"{orbit.planetBodyRenderer.sharedMaterial.GetInstanceID()}/{orbit.planetBodyRenderer.renderingLayerMask}");
			}
		}
		string body = radarMap.starBodyRenderer.gameObject.activeSelf ? "shown at scale " + radarMap.starBodyRenderer.transform.localScale.x : "hidden";
		Console.WriteLine($"radar map: star {GameMain.data.mainPlayer.starData.id}, scale ratio {radarMap.scaleRatio}, star body {body}, {orbits.Count} orbits (material/layer: {string.Join(", ", orbits)}), camera fov {radarMap.updatedCameraFov}");
	}
}
