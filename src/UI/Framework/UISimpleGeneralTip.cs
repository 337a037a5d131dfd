using System;
using UnityEngine;

// The game's short tip about a signal or a tagged proto (an item, a recipe, a tech...), placed as its settings say.
public class UISimpleGeneralTip : MonoBehaviour
{
	[Serializable]
	public class TipSettings
	{
		public RectTransform parent;

		public Vector2 position;
	}

	public int id;

	public bool isSignal;

	// a tip about the signal (isSignal) or the proto with this ID
	public static UISimpleGeneralTip FastSignalTip(TipSettings settings, int id, bool isSignal)
	{
		GameObject go = new GameObject("Simple General Tip", typeof(RectTransform));
		RectTransform tipTrans = (RectTransform)go.transform;
		tipTrans.SetParent(settings.parent, false);
		tipTrans.anchoredPosition = settings.position;
		UISimpleGeneralTip tip = go.AddComponent<UISimpleGeneralTip>();
		tip.id = id;
		tip.isSignal = isSignal;
		return tip;
	}
}
