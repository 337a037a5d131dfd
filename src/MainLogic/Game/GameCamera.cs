using UnityEngine;

// The game's cameras; uiCamera renders the UI.
public class GameCamera : MonoBehaviour
{
	public static GameCamera instance;

	public Camera uiCamera;

	private void Awake()
	{
		instance = this;
	}
}
