using UnityEngine;

public static class RectTransformExtension
{
	extension(RectTransform rectTrans)
	{
		// the rect of the whole screen that this rect is on: the root of its UI
		public RectTransform fullscreen
		{
			get
			{
				return rectTrans.root as RectTransform;
			}
		}
	}

	// a point in the rect's own units about its pivot, as a world point
	public static Vector3 ToWorldP(this RectTransform rectTrans, Vector3 point)
	{
		return rectTrans.TransformPoint(point);
	}
}
