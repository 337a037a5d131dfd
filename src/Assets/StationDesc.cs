/*
 * A MonoBehaviour with a station's item, drone, ship and energy limits and its dock points. The
 * Collector group adds collector flags and a collect speed.
 */
using UnityEngine;

public class StationDesc : MonoBehaviour
{
	public bool isStellar;

	public int maxItemCount;

	public int maxItemKinds;

	public int maxDroneCount;

	public int maxShipCount;

	public long maxEnergyAcc;

	public Vector3 dronePoint;

	public Vector3 shipPoint;

	[Header("Collector")]
	public bool isCollector;

	public int collectSpeed;

	public bool isVeinCollector;
}
