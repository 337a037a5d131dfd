using UnityEngine;

// The root of the game's UI: each frame it drives the game UI, which drives its windows.
public class UIRoot : MonoBehaviour
{
	public static UIRoot instance;

	public UIGame uiGame;

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		uiGame._Init();
		uiGame._Open();
	}

	// the in-game UI runs while a game is loaded
	private void Update()
	{
		if (GameMain.data != null)
		{
			uiGame._Update();
		}
	}

	private void LateUpdate()
	{
		if (GameMain.data != null)
		{
			uiGame._LateUpdate();
		}
	}

	private void OnDestroy()
	{
		uiGame._Destroy();
	}
}
