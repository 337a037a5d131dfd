/*
 * A ScriptableObject asset of tuning values for one game mode. Its public fields are serialized
 * with the asset and shown in the inspector under the [Header] groups: player, mecha, construction
 * drone, logistic, combat, items, recipes, techs and other. It has no methods, so any reader uses
 * the fields directly. Mecha energy and power figures are double, shield, Dyson and solar energy
 * per tick are long, and speeds and ranges are float.
 */
using UnityEngine;

public class ModeConfig : ScriptableObject
{
	[Header("Player")]
	public int playerPackageSize;

	public int deliveryPackageStackSizeMultiplier;

	[Header("Mecha")]
	public int mechaCoreLevel;

	public int mechaThrusterLevel;

	public double mechaCoreEnergyCap;

	public double mechaCorePowerGen;

	public double mechaReactorPowerGen;

	public double mechaWalkPower;

	public double mechaJumpEnergy;

	public double mechaInstantBuildEnergy;

	public double mechaThrustPowerPerAcc;

	public double mechaWarpKeepingPowerPerSpeed;

	public double mechaWarpStartPowerPerSpeed;

	public double mechaMiningPower;

	public float mechaMiningSpeed;

	public double mechaReplicatePower;

	public float mechaReplicateSpeed;

	public double mechaResearchPower;

	public int mechaDroneCount;

	public float mechaBuildArea;

	public float mechaWalkSpeed;

	public float mechaJumpSpeed;

	public float mechaSailSpeedMax;

	public float mechaWarpSpeedMax;

	public int mechaReconstructSpeed;

	[Header("Construction Drone")]
	public float droneSpeed;

	public int droneMovement;

	public double droneEjectEnergy;

	public double droneEnergyPerMeter;

	public int droneRepairHpPerTick;

	public int droneRepairEnergyCostPerHP;

	public int droneRespawnDuration;

	[Header("Logistic")]
	public float logisticDroneSpeed;

	public int logisticDroneCarries;

	public float logisticShipSailSpeed;

	public float logisticShipWarpSpeed;

	public int logisticShipCarries;

	public bool logisticShipWarpDrive;

	public float logisticCourierSpeed;

	public int logisticCourierCarries;

	public float dispenserDeliveryMaxAngle;

	[Header("Combat")]
	public int mechaHpMax;

	public int mechaHpRecover;

	/// <summary>
	/// Each weapon kind gets a Local and a Space range, ten fields in all for laser, bullet,
	/// cannon, missile and plasma.
	/// </summary>
	[Header(" * Attack Range")]
	public float mechaLocalLaserAttackRange;

	public float mechaSpaceLaserAttackRange;

	public float mechaLocalBulletAttackRange;

	public float mechaSpaceBulletAttackRange;

	public float mechaLocalCannonAttackRange;

	public float mechaSpaceCannonAttackRange;

	public float mechaLocalMissileAttackRange;

	public float mechaSpaceMissileAttackRange;

	public float mechaLocalPlasmaAttackRange;

	public float mechaSpacePlasmaAttackRange;

	/// <summary>
	/// From here to Round Interval, every group lists bullet, cannon, missile and plasma once, in
	/// that order, so the six groups form parallel sets. TurretDesc has the same ROF, muzzle count,
	/// muzzle interval and round interval fields.
	/// </summary>
	[Header(" * Energy Cost")]
	public int mechaBulletEnergyCost;

	public int mechaCannonEnergyCost;

	public int mechaMissileEnergyCost;

	public int mechaPlasmaEnergyCost;

	[Header(" * Damage Scale")]
	public float mechaBulletDamageScale;

	public float mechaCannonDamageScale;

	public float mechaMissileDamageScale;

	public float mechaPlasmaDamageScale;

	[Header(" * ROF")]
	public int mechaBulletROF;

	public int mechaCannonROF;

	public int mechaMissileROF;

	public int mechaPlasmaROF;

	[Header(" * Muzzle Count")]
	public int mechaBulletMuzzleCount;

	public int mechaCannonMuzzleCount;

	public int mechaMissileMuzzleCount;

	public int mechaPlasmaMuzzleCount;

	[Header(" * Muzzle Interval")]
	public int mechaBulletMuzzleInterval;

	public int mechaCannonMuzzleInterval;

	public int mechaMissileMuzzleInterval;

	public int mechaPlasmaMuzzleInterval;

	[Header(" * Round Interval")]
	public int mechaBulletRoundInterval;

	public int mechaCannonRoundInterval;

	public int mechaMissileRoundInterval;

	public int mechaPlasmaRoundInterval;

	/// <summary>
	/// The laser is kept apart from the other four weapons. It has an on/off flag and its own
	/// energy capacity, and it splits cost, interval and damage into local and space values.
	/// </summary>
	[Header(" * Laser")]
	public bool mechaLaserActive;

	public int mechaLaserEnergyCapacity;

	public int mechaLocalLaserEnergyCost;

	public int mechaLocalLaserInterval;

	public int mechaLocalLaserDamage;

	public int mechaSpaceLaserEnergyCost;

	public int mechaSpaceLaserInterval;

	public int mechaSpaceLaserDamage;

	[Header(" * Fleet")]
	public float mechaCommandGroundFleetRange;

	public float mechaCommandSpaceFleetRange;

	/// <summary>
	/// There are two unlock flags, one for the shield and one for its burst. Capacity and rates are
	/// long.
	/// </summary>
	[Header(" * Mecha Shield")]
	public bool unlockEnergyShield;

	public float energyShieldRadius;

	public long energyShieldCapacity;

	public long energyShieldEnergyRate;

	public bool unlockEnergyShieldBurst;

	public long energyShieldBurstDamageRate;

	[Header("其他战斗相关")]
	public long planetaryATFieldEnergyRate;

	public int groundFleetMaxCapacity;

	public int spaceFleetMaxCapacity;

	[Header("Items")]
	public IDCNTINC[] items;

	[Header("Recipes")]
	public int[] recipes;

	[Header("Techs")]
	public int[] techs;

	public int techSpeed;

	[Header("Other")]
	public int universeObserveLevel;

	public int blueprintLimit;

	public float solarSailLife;

	public float solarEnergyLossRate;

	public long solarSailEnergyPerTick;

	public long dysonNodeEnergyPerTick;

	public long dysonFrameEnergyPerTick;

	public long dysonShellEnergyPerTick;

	public bool useIonLayer;

	public int inserterStackCount;

	public float miningCostRate;

	public float miningSpeedScale;
}
