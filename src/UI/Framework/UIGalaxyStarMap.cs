using System;
using System.Collections.Generic;
using UnityEngine;

// Stands in for the game's galaxy star map (the 3D map of the galaxy's solar systems): it lays out the running game's
// galaxy as a scene object for each star's solar system, scaled to the system's size, and keeps the smallest system size.
public class UIGalaxyStarMap
{
	public class SystemSolarData
	{
		public StarData starData;

		public GameObject sceneObject;
	}

	public List<SystemSolarData> hashSystemSolarDatas = new List<SystemSolarData>();

	public double calculatedMinSystemSolarSizeByYRTRatio;

	// each system's object is scaled by its planet count + 1
	public void LayOutGalaxy()
	{
		hashSystemSolarDatas.ForEach(d => UnityEngine.Object.Destroy(d.sceneObject));
		hashSystemSolarDatas.Clear();
		calculatedMinSystemSolarSizeByYRTRatio = double.MaxValue;
		foreach (StarData s in GameMain.data.galaxy.stars)
		{
			GameObject system = new GameObject("System " + s.id);
			system.transform.localScale = Vector3.one * (s.planetCount + 1);
			hashSystemSolarDatas.Add(new SystemSolarData { starData = s, sceneObject = system });
			calculatedMinSystemSolarSizeByYRTRatio = Math.Min(calculatedMinSystemSolarSizeByYRTRatio, s.planetCount + 1);
		}
	}
}
