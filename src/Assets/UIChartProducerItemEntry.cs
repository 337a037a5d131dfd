/*
 * Chart entry with an item icon, three arrow images and a count Text. activeArrowCount is a plain
 * int stored beside them.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIChartProducerItemEntry : MonoBehaviour
{
	[SerializeField]
	public RectTransform rt;

	[SerializeField]
	public Image itemIcon;

	[SerializeField]
	public Image arrow1;

	[SerializeField]
	public Image arrow2;

	[SerializeField]
	public Image arrow3;

	[SerializeField]
	public Text count;

	public int activeArrowCount;
}
