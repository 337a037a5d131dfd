using UnityEngine;

// The game's main object: the running game's data.
public class GameMain : MonoBehaviour
{
	public static GameMain instance;

	public static GameData data;

	public static bool demoDataReady;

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
