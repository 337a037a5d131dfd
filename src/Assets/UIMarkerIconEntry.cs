/*
 * Marker icon entry with a thumbnail image and word, the icon id, and an int x anchor position.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMarkerIconEntry : MonoBehaviour
{
	[SerializeField]
	public RectTransform rt;

	[SerializeField]
	public Image thumbnailImage;

	[SerializeField]
	public Text thumbnailWord;

	public int thumbnailIconId;

	public int anchorPosX;
}
