/*
 * A MonoBehaviour describing a power building in five inspector groups: node, generator,
 * accumulator, exchanger and consumer. Each group opens with a bool flag followed by its settings.
 * Generator kinds are separate bool flags, and energies per tick are long.
 */
using UnityEngine;

public class PowerDesc : MonoBehaviour
{
	[Header("Power Node")]
	public bool node;

	public float connectDistance;

	public float coverRadius;

	public Vector3 powerPoint;

	[Header("Power Generator")]
	public bool generator;

	public bool photovoltaic;

	public bool wind;

	public bool gamma;

	public bool geothermal;

	public long genEnergyPerTick;

	public long useFuelPerTick;

	public int fuelMask;

	public int catalystId;

	public int productId;

	public long productHeat;

	[Header("Power Accumulator")]
	public bool accumulator;

	public long inputEnergyPerTick;

	public long outputEnergyPerTick;

	public long maxAcuEnergy;

	[Header("Power Exchanger")]
	public bool exchanger;

	public long exchangeEnergyPerTick;

	public int emptyId;

	public int fullId;

	[Header("Power Consumer")]
	public bool consumer;

	public bool charger;

	public long workEnergyPerTick;

	public long idleEnergyPerTick;
}
