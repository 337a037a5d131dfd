/*
 * Chart entry holding an item icon and a count Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIChartStorageItemEntry : MonoBehaviour
{
	[SerializeField]
	public RectTransform rt;

	[SerializeField]
	public Image itemIcon;

	[SerializeField]
	public Text countText;
}
