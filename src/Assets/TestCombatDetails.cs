/*
 * A Unity component that collects combat debug settings: enemy statistics counters, assault
 * parameters, space unit counts, lock toggles, a target position and marker objects. Unity calls
 * Start once, Update every frame and OnGUI for immediate-mode GUI drawing, with gskin available as
 * its skin. The other methods each take a PlanetFactory, a hive system or a ground system to act
 * on, except the Icarus methods and OtherTest.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class TestCombatDetails : MonoBehaviour
{
	public GUISkin gskin;
	public bool showEnemyStatUI;
	public bool showEnemyHatred;
	public bool showMechaHatred;
	public bool playerSailingDndMode;
	[Header("敌人单位数量统计")]
	public int relayCount;
	public int sailingRelayCount;
	public int activeUnitCount;
	public int missileCount;
	/// <summary>
	/// The Inspector label names Ctrl+T for launching an assault, and the assault count and AP
	/// fields come in 0/1 pairs.
	/// </summary>
	[Header("Ctrl+T 发动袭击")]
	public int assaultCount0;
	public int assaultCount1;
	public int assaultAp0;
	public int assaultAp1;
	public float expandRadius;

	public bool activateGuardian;
	[Header("激活太空单位")]
	public int lancerCount;
	public int humpbackCount;
	public int fortressCount;
	public bool assaultLocalPlanet;
	public bool findAssultPos;
	[Header("工具")]
	public bool lockIcarusHp;
	public bool lockBuilidingsHp;
	public bool lockEnemyHp;
	public bool lockEnemyEnergyAndMatter;
	public bool destroyIcarusShild;
	public bool addFuelToStar;
	public Vector3 targetPos;
	public bool markPos;
	public GameObject assultPosGO;
	public GameObject maxHatredPosGO;
	public int _last_frame_input_on_gui;
	/// <summary>
	/// The getter returns false in every case, so any check on active treats the component as
	/// inactive.
	/// </summary>
	public bool active
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return false;
		}
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Start()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Update()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnGUI()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OtherTest()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void FindLancerAssultPos(PlanetFactory factory)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetHiveTimeScale(EnemyDFHiveSystem hive)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetGroundTimeScale(EnemyDFGroundSystem ground)
	{
	}

	/// <summary>
	/// LockIcarusHp and DestroyIcrusShiled take no factory, while the building, enemy and
	/// artificial star methods below each take a PlanetFactory.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void LockIcarusHp()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void LockEnemyHp(PlanetFactory factory)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void LockEnemyEnergyAndMatter(PlanetFactory factory)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DestroyIcrusShiled()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void AddFuelToArtficialStar(PlanetFactory factory)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void LockBuildingsHp(PlanetFactory factory)
	{
	}
}
