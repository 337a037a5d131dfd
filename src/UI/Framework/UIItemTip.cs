using UnityEngine;

// The game's tip about a signal or an item, shown beside the icon that the pointer rests on.
public class UIItemTip : MonoBehaviour
{
	public SignalProto signal;

	// a tip about the signal, width wide, at (x, y) from the centre of the parent's object
	public static UIItemTip FastSignalTip(SignalProto signal, Component parent, float width, float x, float y)
	{
		GameObject go = new GameObject("Signal Tip", typeof(RectTransform));
		RectTransform tipTrans = (RectTransform)go.transform;
		tipTrans.SetParent(parent.transform, false);
		tipTrans.sizeDelta = new Vector2(width, tipTrans.sizeDelta.y);
		tipTrans.anchoredPosition = new Vector2(x, y);
		UIItemTip tip = go.AddComponent<UIItemTip>();
		tip.signal = signal;
		return tip;
	}
}
