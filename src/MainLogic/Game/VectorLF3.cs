/*
 * Keeps universe positions in double precision and turns them into Unity's float Vector3 only
 * where the engine needs one; implicit conversions run both ways, so a Vector3 goes wherever a
 * VectorLF3 is expected.
 */
using System;
using UnityEngine;

// A double-precision vector for positions in the universe.
[Serializable]
public struct VectorLF3
{
	public double x;

	public double y;

	public double z;

	public VectorLF3(double x, double y, double z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public double magnitude
	{
		get
		{
			return Math.Sqrt(x * x + y * y + z * z);
		}
	}

	public VectorLF3 normalized
	{
		get
		{
			double m = magnitude;
			// A zero vector stays zero instead of being divided by zero into NaN components.
			return m > 0.0 ? this / m : new VectorLF3(0.0, 0.0, 0.0);
		}
	}

	public Vector3 ToVector3()
	{
		// Each cast rounds to float: at 2400000.123 floats are spaced 0.25 apart, so x becomes
		// 2400000.0.
		return new Vector3((float)x, (float)y, (float)z);
	}

	public static double Distance(VectorLF3 a, VectorLF3 b)
	{
		return (a - b).magnitude;
	}

	public static VectorLF3 operator +(VectorLF3 a, VectorLF3 b)
	{
		return new VectorLF3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public static VectorLF3 operator -(VectorLF3 a, Vector3 b)
	{
		return new VectorLF3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public static VectorLF3 operator /(VectorLF3 a, double d)
	{
		return new VectorLF3(a.x / d, a.y / d, a.z / d);
	}

	/// <summary>
	/// Rotates v by q as v + w·t + q×t, where t = 2(q×v), all in double; q must be unit length.
	/// With the identity (0,0,0,1), t is zero and v comes back unchanged.
	/// </summary>
	public static VectorLF3 operator *(Quaternion q, VectorLF3 v)
	{
		double tx = 2.0 * (q.y * v.z - q.z * v.y);
		double ty = 2.0 * (q.z * v.x - q.x * v.z);
		double tz = 2.0 * (q.x * v.y - q.y * v.x);
		return new VectorLF3(v.x + q.w * tx + (q.y * tz - q.z * ty), v.y + q.w * ty + (q.z * tx - q.x * tz), v.z + q.w * tz + (q.x * ty - q.y * tx));
	}

	public static VectorLF3 operator -(VectorLF3 a, VectorLF3 b)
	{
		return new VectorLF3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public static VectorLF3 operator *(VectorLF3 a, double d)
	{
		return new VectorLF3(a.x * d, a.y * d, a.z * d);
	}

	public static VectorLF3 operator -(VectorLF3 a)
	{
		return new VectorLF3(-a.x, -a.y, -a.z);
	}

	public static implicit operator Vector3(VectorLF3 v)
	{
		return v.ToVector3();
	}

	public static implicit operator VectorLF3(Vector3 v)
	{
		return new VectorLF3(v.x, v.y, v.z);
	}
}
