/*
 * Pairs a form function code with a position, a rotation and one float parameter.
 */
using UnityEngine;

public struct ModuleFighterFormDesc
{
	public int formFunc;

	public Vector3 formPos;

	public Quaternion formRot;

	public float formParam0;
}
