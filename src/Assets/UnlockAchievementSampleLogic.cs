/*
 * MonoBehaviour holding one output Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockAchievementSampleLogic : MonoBehaviour
{
	public Text output;
}
