/*
 * UI entry MonoBehaviour holding one info Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIAbnormalityCheckInfoEntry : MonoBehaviour
{
	public Text infoText;
}
