/*
 * UI entry with a RectTransform, a message Text and an icon Image, each marked SerializeField.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBpBuildingErrorMessageEntry : MonoBehaviour
{
	[SerializeField]
	public RectTransform rectTrans;

	[SerializeField]
	public Text text;

	[SerializeField]
	public Image icon;
}
