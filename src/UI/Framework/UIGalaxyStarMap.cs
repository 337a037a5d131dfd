using System.Collections.Generic;
using UnityEngine;

// The galaxy star map, as the map has laid it out: a scene object for each star's solar system, scaled to the
// system's size, and the smallest system size.
public class UIGalaxyStarMap
{
	public class SystemSolarData
	{
		public StarData starData;

		public GameObject sceneObject;
	}

	public List<SystemSolarData> hashSystemSolarDatas = new List<SystemSolarData>();

	public double calculatedMinSystemSolarSizeByYRTRatio;
}
