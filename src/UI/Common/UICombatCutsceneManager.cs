using UnityEngine;

// The combat cutscene's controls: its quit button, whose click leaves the cutscene.
public class UICombatCutsceneManager : MonoBehaviour
{
	public static UICombatCutsceneManager combatCutsceneManager;

	public UIButton combatCutsceneQuit;

	private void Awake()
	{
		// The last instance to wake is the one UICombatCutscene quits through.
		combatCutsceneManager = this;
	}

	private void Start()
	{
		combatCutsceneQuit.onClick += OnQuitClick;
	}

	private void OnQuitClick(int data)
	{
		// Does nothing when no UICombatCutscene singleton exists.
		if (ManualBehaviour.TryGetSingleton(out UICombatCutscene cutscene))
		{
			cutscene._Close();
		}
	}
}
