/*
 * A MonoBehaviour with a unit's craft size, movement limits and sensor range. It has two attack
 * channels, 0 and 1, each with range, ROF, round and muzzle intervals, muzzle count, damage and
 * fire energy. Repair and enemy-reaction values follow.
 */
using UnityEngine;

public class UnitDesc : MonoBehaviour
{
	public ECraftSize craftSize;

	public int initializeSpeed;

	public float maxMovementSpeed;

	public float maxMovementAcceleration;

	public float maxRotateAcceleration;

	public float attackRange0;

	public float attackRange1;

	public float sensorRange;

	public int ROF0;

	public int ROF1;

	public int roundInterval0;

	public int roundInterval1;

	public int muzzleInterval0;

	public int muzzleInterval1;

	public int muzzleCount0;

	public int muzzleCount1;

	public int attackDamage0;

	public int attackDamage1;

	public int energyPerTick;

	public int fireEnergy0;

	public int fireEnergy1;

	public int repairEnergyPerHP;

	public int repairHPPerTick;

	public int addEnemyExppBase;

	public int addEnemyThreatBase;

	public int addEnemyHatredBase;

	public float addEnemyExppCoef;

	public float addEnemyThreatCoef;

	public float addEnemyHatredCoef;
}
