using System;
using System.Collections.Generic;
using UnityEngine;

// Copies of a prefab, given out active under a parent and taken back inactive to be given out again.
[Serializable]
public class UIPrefabPool
{
	public GameObject prefab;

	/// <summary>
	/// Not serialized, so the list starts empty on each load and only holds objects freed at run
	/// time.
	/// </summary>
	[NonSerialized]
	public List<GameObject> freeObjects = new List<GameObject>();

	public GameObject Take(Transform parent)
	{
		GameObject go;
		if (freeObjects.Count > 0)
		{
			// Takes from the end so RemoveAt shifts nothing.
			go = freeObjects[freeObjects.Count - 1];
			freeObjects.RemoveAt(freeObjects.Count - 1);
			go.transform.SetParent(parent, false);
		}
		else
		{
			go = UnityEngine.Object.Instantiate(prefab, parent);
		}
		go.SetActive(true);
		return go;
	}

	public void Free(GameObject go)
	{
		// An object freed twice is listed twice, so two Takes can return it.
		go.SetActive(false);
		freeObjects.Add(go);
	}
}
