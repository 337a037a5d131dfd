/*
 * MonoBehaviour holding a RectTransform and a Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestUITextEntry : MonoBehaviour
{
	public RectTransform _rt;

	public Text text;
}
