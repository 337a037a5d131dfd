using UnityEngine;

// The game's main object: the running game's data.
public class GameMain : MonoBehaviour
{
	public static GameMain instance;

	public static GameData data;

	public static bool demoDataReady;

	// a full-screen tool (the screenshot tool) holds the game
	public static bool isFullscreenPaused;

	public bool autoPauseBlurEffect;
	public static GameStatData statistics = new GameStatData();

	public static Player mainPlayer
	{
		get
		{
			return data?.mainPlayer;
		}
	}

	private void Awake()
	{
		instance = this;
	}
}
