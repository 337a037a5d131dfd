/*
 * Holds its dispenser inspector and one icon Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIControlPanelDispenserRouteStorage : MonoBehaviour
{
	public UIControlPanelDispenserInspector dispenserInspector;

	[SerializeField]
	public Image icon;
}
