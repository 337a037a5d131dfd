/*
 * Stores a position and rotation as Vector3 and Quaternion.
 */
using UnityEngine;

public struct TruckInst
{
	public Vector3 rpos;

	public Quaternion rrot;
}
