using UnityEngine;

public static class QuaternionExtension
{
	// the rotation's conjugate: its inverse for a unit rotation
	public static Quaternion Conjugate(this Quaternion q)
	{
		// For a non-unit q, the inverse also divides by the squared norm.
		return new Quaternion(-q.x, -q.y, -q.z, q.w);
	}
}
