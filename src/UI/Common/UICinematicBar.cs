using UnityEngine;

// The cinematic (letterbox) bars over a cutscene: how far they are in (0..1) and their heights in pixels.
public class UICinematicBar : MonoBehaviour
{
	/// <summary>
	/// UICombatCutscene eases it toward 1 each frame.
	/// </summary>
	public float current;

	public int height;

	public int normalHeight;
}
