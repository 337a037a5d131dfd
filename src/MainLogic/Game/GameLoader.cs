using UnityEngine;

// Loads a game on the frame after it is asked for, makes it the running game and answers its caller.
public class GameLoader : MonoBehaviour
{
	public delegate void SimpleResponse();

	public GameDesc gameDesc;

	public EGameDataType dataType;

	public SimpleResponse onComplete;

	private void Update()
	{
		GameData data = new GameData();
		data.SetForNewGame(gameDesc);
		GameMain.data = data;
		GameMain.demoDataReady = dataType == EGameDataType.Demo;
		if (!GameMain.demoDataReady && UIRoot.instance != null)
		{
			UIRoot.instance.OnGameBegin();
		}
		Destroy(gameObject);
		onComplete?.Invoke();
		GameMain.statistics.onLoadComplete?.Invoke();
	}
}
