using UnityEngine;

// Plane geometry for the UI, in screen points.
public static class UIMath
{
	// inside the ellipse of half axes a (along x) and b (along y) around center
	public static bool PointInEllipse(Vector2 point, Vector2 center, float a, float b)
	{
		// Dividing by a and b turns the ellipse into the unit circle. With a or b zero the result
		// is infinity or NaN, which fails the test, so the point counts as outside.
		float x = (point.x - center.x) / a;
		float y = (point.y - center.y) / b;
		return x * x + y * y <= 1f;
	}

	// inside the triangle abc, or on its edge, whichever way round it runs
	public static bool PointInTriangle(Vector2 point, Vector2 a, Vector2 b, Vector2 c)
	{
		float ab = Cross(b - a, point - a);
		float bc = Cross(c - b, point - b);
		float ca = Cross(a - c, point - c);
		// All three cross products sharing a sign puts the point on the same side of every edge.
		// Zero counts for either sign, so edges and corners are inside.
		return (ab >= 0f && bc >= 0f && ca >= 0f) || (ab <= 0f && bc <= 0f && ca <= 0f);
	}

	// the angle in degrees, 0 to 360, turning counter-clockwise from the direction to to the direction from
	public static float GetAngle(Vector2 from, Vector2 to)
	{
		// Atan2 of the cross and dot products gives the signed angle. For to (1,0) and from (0,1)
		// it gives 90.
		float angle = Mathf.Atan2(Cross(to, from), Vector2.Dot(to, from)) * Mathf.Rad2Deg;
		return angle < 0f ? angle + 360f : angle;
	}

	// where the line through a1 and a2 meets the line through b1 and b2; a1 when they do not cross
	public static Vector2 FindLineIntersection(Vector2 a1, Vector2 a2, Vector2 b1, Vector2 b2)
	{
		Vector2 da = a2 - a1;
		Vector2 db = b2 - b1;
		float denominator = Cross(da, db);
		// Parallel lines have a zero cross product. The 1e-6 cut also catches near-parallel ones,
		// whose meeting point would lie far off.
		if (Mathf.Abs(denominator) < 1e-6f)
		{
			return a1;
		}
		return a1 + da * (Cross(b1 - a1, db) / denominator);
	}

	private static float Cross(Vector2 a, Vector2 b)
	{
		return a.x * b.y - a.y * b.x;
	}
}
