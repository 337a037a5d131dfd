/*
 * A MonoBehaviour holding selection box, sign and override bar sizes. It also has Transform arrays
 * for slot poses, insert poses and addon areas, and Vector3 centres for the addon areas.
 */
using UnityEngine;

public class SlotConfig : MonoBehaviour
{
	public Vector3 selectCenter;

	public Vector3 selectSize;

	public float selectDistance;

	public float selectAlpha;

	public float signHeight;

	public float signSize;

	public float overrideBarWidth;

	public float overrideBarHeight;

	public Transform[] slotPoses;

	public Transform[] insertPoses;

	public Transform[] addonAreaCol;

	public Vector3[] addonAreaCenter;
}
