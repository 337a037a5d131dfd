using UnityEngine;
using UnityEngine.UI;

// The game's resource manager: makes UI objects from its prefabs by name under a parent. The prefabs are not written
// here, so each made object is a blank UI object carrying the component asked for.
public static class ResManager
{
	public static GameObject Inst(string prefab, Transform parent)
	{
		GameObject go = new GameObject(prefab, typeof(RectTransform));
		// Layer 5 is Unity's built-in UI layer.
		go.layer = 5;
		// worldPositionStays false keeps the new RectTransform's local values unchanged under the
		// parent.
		go.transform.SetParent(parent, false);
		return go;
	}

	public static T Inst<T>(string prefab, Transform parent) where T : Component
	{
		return Inst<T>(prefab, parent, prefab);
	}

	public static T Inst<T>(string prefab, Transform parent, string name) where T : Component
	{
		GameObject go = Inst(prefab, parent);
		go.name = name;
		// GetComponent comes first because the object already has a RectTransform, and
		// AddComponent would not add a second.
		T comp = go.GetComponent<T>();
		return comp != null ? comp : go.AddComponent<T>();
	}

	public static T Inst<T>(string prefab, Transform parent, string name, Vector2 anchor, Vector2 pivot, Vector2 pos) where T : Component
	{
		T comp = Inst<T>(prefab, parent, name);
		RectTransform rectTrans = (RectTransform)comp.transform;
		rectTrans.SetAnchor(anchor);
		rectTrans.pivot = pivot;
		rectTrans.anchoredPosition = pos;
		return comp;
	}

	// a scroll view over its parent (pivot, place): a background image and the content object that scrolls
	public static ScrollRect Inst(UZScrollView view, Transform parent, string name, Vector2 pivot, Vector2 pos)
	{
		// The enum value's name becomes the prefab name. Anchors 0..1 tie the view's corners to
		// its parent's, so it resizes with the parent.
		ScrollRect scrollRect = Stretch(Inst<ScrollRect>(view.ToString(), parent, name), pivot, pos);
		// No sprite is set, so the background Image draws its plain colour.
		scrollRect.gameObject.AddComponent<Image>();
		scrollRect.content = Inst<RectTransform>("Content", scrollRect.transform);
		return scrollRect;
	}

	// a table group over its parent (pivot, place): the object that the tables are laid out in
	public static RectTransform Inst(UZTableView table, Transform parent, string name, Vector2 pivot, Vector2 pos)
	{
		return Stretch(Inst<RectTransform>(table.ToString(), parent, name), pivot, pos);
	}

	static T Stretch<T>(T comp, Vector2 pivot, Vector2 pos) where T : Component
	{
		RectTransform rectTrans = (RectTransform)comp.transform;
		rectTrans.anchorMin = Vector2.zero;
		rectTrans.anchorMax = Vector2.one;
		rectTrans.pivot = pivot;
		rectTrans.anchoredPosition = pos;
		return comp;
	}
}
