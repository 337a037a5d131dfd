/*
 * Statistics row of five Texts for orbit id, sail counts and power, plus the row's RectTransform.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIStatisticsDysonSwarmEntry : MonoBehaviour
{
	[SerializeField]
	public Text orbitId;

	[SerializeField]
	public Text totalSailCount;

	[SerializeField]
	public Text orbitSailCount;

	[SerializeField]
	public Text attachingSailCount;

	[SerializeField]
	public Text power;

	[SerializeField]
	public RectTransform rectTransform;
}
