using UnityEngine;

// Hit tests for the UI.
public static class UICollideTest
{
	// the weights of a, b and c that make point: point = wa * a + wb * b + wc * c, with wa + wb + wc = 1
	public static void TriangleBarycentricCoords(Vector2 point, Vector2 a, Vector2 b, Vector2 c, out float wa, out float wb, out float wc)
	{
		Vector2 ab = b - a;
		Vector2 ac = c - a;
		Vector2 ap = point - a;
		// A triangle whose corners lie on one line gives 0 here, making the weights infinite or
		// NaN.
		float denominator = ab.x * ac.y - ac.x * ab.y;
		wb = (ap.x * ac.y - ac.x * ap.y) / denominator;
		wc = (ab.x * ap.y - ap.x * ab.y) / denominator;
		wa = 1f - wb - wc;
	}
}
