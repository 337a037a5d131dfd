using UnityEngine;

// The combat cutscene's controls: its quit button.
public class UICombatCutsceneManager : MonoBehaviour
{
	public static UICombatCutsceneManager combatCutsceneManager;

	public UIButton combatCutsceneQuit;

	private void Awake()
	{
		combatCutsceneManager = this;
	}
}
