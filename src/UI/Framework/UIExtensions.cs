using UnityEngine;
using UnityEngine.EventSystems;

// The game's extension methods on the engine's types.
public static class UIExtensions
{
	// the pointer in the rect's local space (the UI is an overlay canvas: no camera)
	public static Vector2 GetLocalPosition(this PointerEventData eventData, RectTransform rect)
	{
		RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, eventData.position, null, out Vector2 localPosition);
		return localPosition;
	}
}
