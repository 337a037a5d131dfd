/*
 * Holds its station inspector plus a RectTransform, a background Image and an icon Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIControlPanelStationRouteStorage : MonoBehaviour
{
	public UIControlPanelStationInspector stationInspector;

	[SerializeField]
	public RectTransform rectTransform;

	[SerializeField]
	public Image bg;

	[SerializeField]
	public Image icon;
}
