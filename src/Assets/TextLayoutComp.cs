/*
 * Plain class bundling a Text with its RectTransform and GameObject, plus an inUse flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextLayoutComp
{
	public bool inUse;

	public Text text;

	public RectTransform rectTrans;

	public GameObject go;
}
