/*
 * RCHCPU's three fields plus an int id placed ahead of them.
 */
using UnityEngine;

public struct RCHFULL
{
	public int id;

	public float dist;

	public Vector3 point;

	public Vector3 normal;
}
