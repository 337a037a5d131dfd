using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The game's helpers on the engine's UI types (anchors, pivot, size and place set in one call, the pointer in a
// rect or a grid, a trigger's entries) and on numbers shown in the UI.
public static class UIExtensions
{
	static readonly (double, string)[] viewUnits = { (1.0, ""), (1e3, "k"), (1e6, "M"), (1e9, "G"), (1e12, "T") };

	// the point of the rect that a text anchor names, (0,0) lower left to (1,1) upper right
	public static Vector2 AnchorPoint(TextAnchor anchor)
	{
		return new Vector2((int)anchor % 3 * 0.5f, 1f - (int)anchor / 3 * 0.5f);
	}

	public static void SetAnchor(this RectTransform rectTrans, Vector2 anchor)
	{
		rectTrans.anchorMin = anchor;
		rectTrans.anchorMax = anchor;
	}

	// anchors at the named point and keeps the rect where it stands
	public static void SetAnchorSmart(this RectTransform rectTrans, TextAnchor anchor)
	{
		Vector3 pos = rectTrans.localPosition;
		rectTrans.SetAnchor(AnchorPoint(anchor));
		rectTrans.localPosition = pos;
	}

	public static void SetPivot(this RectTransform rectTrans, Vector2 pivot)
	{
		rectTrans.pivot = pivot;
	}

	public static void SetPivot(this RectTransform rectTrans, TextAnchor pivot)
	{
		rectTrans.pivot = AnchorPoint(pivot);
	}

	public static void SetSizeDelta(this RectTransform rectTrans, float x, float y)
	{
		rectTrans.sizeDelta = new Vector2(x, y);
	}

	public static void SetSizeDeltaY(this RectTransform rectTrans, float y)
	{
		rectTrans.sizeDelta = new Vector2(rectTrans.sizeDelta.x, y);
	}

	public static void DestroyAllChildren(this RectTransform rectTrans)
	{
		foreach (Transform child in rectTrans)
		{
			UnityEngine.Object.Destroy(child.gameObject);
		}
	}

	public static void SetAnchoredPosition(this GameObject go, Vector2 pos)
	{
		((RectTransform)go.transform).anchoredPosition = pos;
	}

	public static void SetSizeDelta(this GameObject go, float x, float y)
	{
		((RectTransform)go.transform).SetSizeDelta(x, y);
	}

	public static void SetSizeDelta(this ScrollRect scrollRect, float x, float y)
	{
		((RectTransform)scrollRect.transform).SetSizeDelta(x, y);
	}

	// the size the layout gives the element
	public static void SetSize(this LayoutElement element, float width, float height)
	{
		element.preferredWidth = width;
		element.preferredHeight = height;
	}

	// moves the element's left edge to `left`; the right edge stays where it is, or moves with it when not keepRight
	public static void SetLeft(this LayoutElement element, float left, bool keepRight)
	{
		RectTransform rectTrans = (RectTransform)element.transform;
		if (keepRight)
		{
			rectTrans.offsetMin = new Vector2(left, rectTrans.offsetMin.y);
		}
		else
		{
			rectTrans.anchoredPosition += new Vector2(left - rectTrans.offsetMin.x, 0f);
		}
	}

	// the value in the largest unit (k, M, G, T) that keeps it at 1 or more: hands the scaled value, then the unit's
	// index with its (size, name), and returns them as text
	public static string ToViewUnitString(this long value, Action<double> onScaled, Action<int, (double, string)> onUnit)
	{
		int u = 0;
		while (u + 1 < viewUnits.Length && Math.Abs(value) >= viewUnits[u + 1].Item1)
		{
			u++;
		}
		double scaled = value / viewUnits[u].Item1;
		onScaled?.Invoke(scaled);
		onUnit?.Invoke(u, viewUnits[u]);
		return scaled.ToString("0.0") + " " + viewUnits[u].Item2;
	}

	// the pointer in the rect's local space (the UI is an overlay canvas: no camera)
	public static Vector2 GetLocalPosition(this PointerEventData eventData, RectTransform rect)
	{
		RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, eventData.position, null, out Vector2 localPosition);
		return localPosition;
	}

	// the cell under the pointer of a grid of cols x rows cells of cellSize, padding in from the rect's top left,
	// counted along the rows; -1 off the grid
	public static int GridCell(this PointerEventData eventData, RectTransform rect, float padding, float cellSize, int cols, int rows)
	{
		Vector2 local = eventData.GetLocalPosition(rect);
		Rect r = rect.rect;
		int col = Mathf.FloorToInt((local.x - r.xMin - padding) / cellSize);
		int row = Mathf.FloorToInt((r.yMax - local.y - padding) / cellSize);
		return col >= 0 && col < cols && row >= 0 && row < rows ? row * cols + col : -1;
	}

	// a trigger entry that calls call on the event
	public static void AddEntry(this EventTrigger trigger, EventTriggerType eventID, UnityAction<BaseEventData> call)
	{
		EventTrigger.Entry entry = new EventTrigger.Entry { eventID = eventID };
		entry.callback.AddListener(call);
		trigger.triggers.Add(entry);
	}
}
