/*
 * Statistics row of seven Text fields, from layer id through power, including node, frame and
 * shell counts, plus the row's RectTransform.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIStatisticsDysonShellEntry : MonoBehaviour
{
	[SerializeField]
	public Text layerId;

	[SerializeField]
	public Text nodeCount;

	[SerializeField]
	public Text frameCount;

	[SerializeField]
	public Text shellCount;

	[SerializeField]
	public Text structurePoints;

	[SerializeField]
	public Text cellPoints;

	[SerializeField]
	public Text power;

	[SerializeField]
	public RectTransform rectTransform;
}
