/*
 * Holds a float distance with a hit point and normal stored as Vector3.
 */
using UnityEngine;

public struct RCHCPU
{
	public float dist;

	public Vector3 point;

	public Vector3 normal;
}
