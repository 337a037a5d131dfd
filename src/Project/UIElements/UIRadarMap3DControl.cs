/*
 * Builds a small 3D view of the player's current star system from the galaxy star map's data. On
 * open, it first takes a scale ratio from the star map and gives the globe renderer its own
 * material copy. It then finds the map entry whose star seed matches the player's star, places the
 * system transform, computes a camera pose, and spawns one orbit object per planet with star and
 * planet materials set up. The shared `scaleRatio` and `updatedCameraPose` fields carry results
 * between these steps, so the call order in `_OnOpen` matters. On close, the spawned orbit objects
 * are destroyed so the next open rebuilds them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Profiling;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.EventSystems;

public class UIRadarMap3DControl : ManualBehaviour
{
	public Camera cam;

	public RenderTexture rtex;

	public MeshRenderer globeBodyRenderer;

	public Renderer playerDot;

	public GameObject spaceGlobeObject;

	public Transform planetarySystemTrans;

	public Renderer starBodyRenderer;

	public UIRadarMapPlanetOrbit planetOrbitPrefab;

	[NonSerialized]
	public UIRadarMapPlanetOrbit[] planetOrbits;

	[NonSerialized]
	public Material starmat;

	[NonSerialized]
	public double scaleRatio;

	public StarData showingStar;

	public Pose updatedCameraPose;

	public Vector3 updatedPlanetarySystemPos;

	public float updatedCameraFov;

	public RenderTexture renderTexture
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return rtex;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnCreate()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnDestroy()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnOpen()
	{
		// `scaleRatio` must be set first, because every position and size computed in
		// `DeterminePlanetarySystem` is multiplied by it; `DetermineCamera` runs last so the pose
		// reflects the final system transform position.
		DetermineRatio();
		DetermineGlobeMaterial();
		DeterminePlanetarySystem();
		DetermineCamera();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnClose()
	{
		// The orbit objects are children of `planetarySystemTrans` created by
		// `FormPlanetarySystem`; destroying them and clearing the array keeps copies from piling
		// up across open/close cycles.
		if (planetOrbits != null)
			foreach (var orbit in planetOrbits)
				Destroy(orbit.gameObject);
		planetOrbits = null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnLateUpdate()
	{
		DeterminePlayer();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DetermineRatio()
	{
		// The ratio is the x scale of the map entry at index 1 divided by the map's minimum system
		// size; for example, a scale of 2 with a minimum of 0.5 gives a `scaleRatio` of 4.
		var r = UIGame.instance.uiGalaxyStarMap.hashSystemSolarDatas[1].sceneObject.transform.localScale.x;
		scaleRatio = r / UIGame.instance.uiGalaxyStarMap.calculatedMinSystemSolarSizeByYRTRatio;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DetermineGlobeMaterial()
	{
		globeBodyRenderer.transform.localScale = Vector3.one;
		var originmat = globeBodyRenderer.sharedMaterial;
		// The renderer is given a new copy of its current shared material, so it no longer uses
		// the same material instance as other renderers.
		var newmat = new Material(originmat);
		globeBodyRenderer.sharedMaterial = newmat;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DeterminePlanetarySystem()
	{
		var solars = UIGame.instance.uiGalaxyStarMap.hashSystemSolarDatas;
		// For a star whose seed matches the player's star, the offset from the player's star
		// position is zero, so the system sits at local origin. The camera pose is computed before
		// the planets are built because `FormPlanetarySystem` reads `updatedCameraPose` to choose
		// each planet's rendering layer.
		for (var i = 0; i < solars.Count; i++)
			if (solars[i].starData.seed == GameMain.data.mainPlayer.starData.seed)
			{
				var star = solars[i].starData;
				planetarySystemTrans.localPosition = ((star.position - GameMain.data.mainPlayer.starData.position) *
					(float)scaleRatio).ToVector3();
				DetermineCamera();
				FormPlanetarySystem(star);
			}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void FormPlanetarySystem(StarData star)
	{
		var starPlanets = star.planets;
		// A star with no planets has its body hidden and recentred, and no orbit objects are
		// created.
		if (starPlanets == null || starPlanets.Length == 0)
		{
			starBodyRenderer.gameObject.SetActive(false);
			starBodyRenderer.transform.localPosition = Vector3.zero;
			return;
		}
		// Form star
		var starType = star.type;
		starBodyRenderer.gameObject.SetActive(true);
		// Only neutron stars, giants and white dwarfs have a star-map config; every other type
		// gets null and takes the photon-colour branch below.
		var starcfg = starType == EStarType.NeutronStar ? StarmapConfig.NStar :
			starType == EStarType.GiantStar ? StarmapConfig.GStar :
			starType == EStarType.WhiteDwarf ? StarmapConfig.WDStar :
			null;
		// Non-black-hole stars get an instantiated material so the tint and float values set below
		// apply only to this renderer; black holes keep writing to the existing shared material.
		if (starType != EStarType.BlackHole)
			starmat = starBodyRenderer.sharedMaterial = UnityEngine.Object.Instantiate(starBodyRenderer.sharedMaterial);
		else
			starmat = starBodyRenderer.sharedMaterial;
		var lDelta = StarmapConfig.gs_system_local_delta;
		starBodyRenderer.transform.localPosition = lDelta*2.36f;
		var firstPlanet = star.planets[0];
		// The first planet's universe position is divided by 160000 (0.00025/40), so a length of
		// 160000 becomes 1. Its direction is the up axis of a local frame built with two cross
		// products, and the player dot is placed at that scaled point inside the system transform.
		var sspos = firstPlanet.uPosition*0.00025/40;
		var ssup = sspos.normalized;
		var ssrig = Vector3.Cross(Vector3.up, ssup);
		var ssfor = Vector3.Cross(ssup, ssrig);
		Pose tostarspace = new(sspos*(float)scaleRatio, Quaternion.LookRotation(ssfor, ssup));
		playerDot.transform.position = planetarySystemTrans.TransformPoint(tostarspace.position);
		if (starcfg != null)
		{
			// For a configured star, size is the config area size times `scaleRatio`. The tint is
			// the star colour times (2·emitScale.x − compensation). Each named material value is
			// taken by evaluating its curve at the star radius divided by the local delta-to-unit
			// ratio.
			starBodyRenderer.transform.localScale = starcfg.area.size*(float)scaleRatio*Vector3.one;
			starmat.SetColor("_TintColor", star.color*(2*starcfg.emitScale.x - starcfg.innerEmitScaleCompensation));
			for (var i = 0; i < starcfg.matValues.Count; i++) {
				var matValue = starcfg.matValues[i];
				if (matValue.propName != null && matValue.value != null) {
					var value = matValue.value.Evaluate(star.radius/(float)(StarmapConfig.gs_system_local_delta_to_unit_ratio));
					starmat.SetFloat(matValue.propName, value);
				}
			}
		} else {
			var propPhotonColor = Shader.PropertyToID("_PhotonColor");
			starmat.SetColor(propPhotonColor, star.color);
			// Unconfigured stars get a uniform scale of radius × the fixed factor × `scaleRatio`.
			var sz = (float)(star.radius*0.00047622215019294227/1.0*(float)scaleRatio);
			Vector3 vsz = new(sz, sz, sz);
			starBodyRenderer.transform.localScale = vsz;
		}
		// Form planets
		{
			var colors = StarmapConfig.planetColors;
			// One material is made per theme colour entry, keyed by `themeId`; a repeated
			// `themeId` overwrites the earlier material. The near-fog keyword is disabled and then
			// enabled again, so it ends up on while far fog stays off.
			var dict = new Dictionary<int, Material>();
			for (var i = 0; i < colors.Length; i++)
			{
				var t = colors[i];
				var m = StarmapConfig.CreatePlanetMat();
				m.SetColor(StarmapConfig.propColorTint, t.color0);
				m.SetColor(StarmapConfig.propColor1Tint, t.color1);
				m.SetColor(StarmapConfig.propColorLava, colors[i].OrbitLineColor);
				m.DisableKeyword(StarmapConfig.keyWordPlanetFogNear);
				m.DisableKeyword(StarmapConfig.keyWordPlanetFogFar);
				m.SetVector(StarmapConfig.propPolarCapColor, t.polarColor0);
				m.SetVector(StarmapConfig.propRimColor, t.AmosphereColor0);
				m.SetFloat(StarmapConfig.propRimScale, 1.01f);
				m.EnableKeyword(StarmapConfig.keyWordPlanetFogNear);
				dict[(int)t.themeId] = m;
			}
			planetOrbits = new UIRadarMapPlanetOrbit[starPlanets.Length];
			for (var j = 0; j < starPlanets.Length; j++)
			{
				var planetData = starPlanets[j];
				var body = UnityEngine.Object.Instantiate(planetOrbitPrefab, planetarySystemTrans);
				planetOrbits[j] = body;
				body.planetBodyRenderer.transform.localScale = Vector3.one;
				// The delta runs from this planet's scaled position to the first planet's. It is
				// zero for the first planet itself, and `dpos` is its length.
				var delta = (sspos-planetData.uPosition*0.00025/40);
				var dpos = delta.magnitude;
				var rot = Quaternion.LookRotation(Vector3.Cross(Vector3.up, -delta), delta);
				if (starType != EStarType.BlackHole)
				{
					// `t` falls from 1 as `dpos` grows relative to `|sspos|`, and the tilt toward
					// `rot` is (1 − t)·90 degrees. For example, `|sspos|` = 3 and `dpos` = 1 give
					// t = 0.5 and 45°. When `dpos` is 0, t is 1 and the tilt is 0.
					var t = (float)((sspos.magnitude - dpos)/(sspos.magnitude + dpos));
					var tang = Quaternion.RotateTowards(Quaternion.identity, rot, (1 - t) * 90);
					// `ratiosqr` = min(√(2 / (`dpos`·960)), 1): `dpos` 1 gives about 0.0456, and
					// `dpos` 0 gives infinity clamped to 1. `scaleFactor` is inversely
					// proportional to the orbital period, and the final scale is their product
					// times 1.5.
					var ratiosqr = (float)Math.Min(Math.Sqrt(2.0 / dpos / 960.0), 1.0);
					var cat = 500.0 * 15.314299583436458 / 24.0 / planetData.orbitalPeriod;
					var scaleFactor = cat*0.00194598572709465*40*scaleRatio;
					body.transform.localScale = Vector3.one*ratiosqr*(float)scaleFactor * 3 / 2;
					body.transform.localRotation = tang;
				} else {
					body.transform.localScale = Vector3.zero;
				}
				// A planet offset within 90° of the camera-to-system direction has bit 0 cleared
				// from its rendering layer mask; any other planet gets a mask of exactly 1.
				if (Vector3.Angle(planetarySystemTrans.position - updatedCameraPose.position, body.transform.position - planetarySystemTrans.position)
					< 90.0) body.planetBodyRenderer.renderingLayerMask &= ~1U;
				else body.planetBodyRenderer.renderingLayerMask = 1U;
				var themeId = planetData.theme;
				// A planet theme with no entry in `planetColors` makes this lookup throw.
				body.planetMat = dict[themeId];
				body.planetBodyRenderer.material = body.planetMat;
				var orbits = star.orbits;
				// When the star has no orbit data, the body's scale is set to zero after its
				// material is assigned, which hides it.
				if (orbits == null)
				{
					body.transform.localScale = Vector3.zero;
					continue;
				}

			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DetermineCamera()
	{
		// The pose sits 4 units along world −x, 8 along the system's up and 8 behind its forward,
		// looking along the system's right axis.
		updatedCameraPose = new(planetarySystemTrans.position - Vector3.right*4 +
			planetarySystemTrans.up*8 - planetarySystemTrans.forward*8,
			Quaternion.LookRotation(planetarySystemTrans.right, planetarySystemTrans.up));
		updatedCameraFov = 45;
		updatedPlanetarySystemPos = planetarySystemTrans.position;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DeterminePlayer()
	{
		// Each late update only resets the dot's scale; its position is set once in
		// `FormPlanetarySystem`.
		playerDot.transform.localScale = Vector3.one;
	}
}
