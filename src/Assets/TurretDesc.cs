/*
 * A MonoBehaviour with a turret's type, ammo, layer caps, fire timing, ranges, aim limits and
 * enemy-reaction values.
 */
using UnityEngine;

public class TurretDesc : MonoBehaviour
{
	public ETurretType type;

	public EAmmoType ammoType;

	public VSLayerMask vsCaps;

	public Vector3 defaultDir;

	[Header("射速 = ROF * 60 * muzzleCount / (roundInterval + muzzleInterval * (muzzleCount - 1))")]
	[Header("轮射间隔帧数 = muzzleInterval / ROF")]
	public int ROF;

	public int roundInterval;

	public int muzzleInterval;

	/// <summary>
	/// A byte, so 0 to 255. With the header formula, ROF 1, muzzleCount 3, roundInterval 60 and
	/// muzzleInterval 10 give 1*60*3/(60+10*2) = 2.25.
	/// </summary>
	public byte muzzleCount;

	public float minAttackRange;

	public float maxAttackRange;

	public float spaceAttackRange;

	public float pitchUpMax;

	public float pitchDownMax;

	public float damageScale;

	public float muzzleY;

	public float aimSpeed;

	public float uniformAngleSpeed;

	public float angleAcc;

	public int addEnemyExppBase;

	public int addEnemyThreatBase;

	public int addEnemyHatredBase;

	public float addEnemyExppCoef;

	public float addEnemyThreatCoef;

	public float addEnemyHatredCoef;
}
