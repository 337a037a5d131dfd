using UnityEngine;
using UnityEngine.UI;

// The root of the game's UI: each frame it drives the game UI, which drives its windows.
public class UIRoot : MonoBehaviour
{
	public static UIRoot instance;

	public UIGame uiGame;

	// the canvas of the UI over the game view, hidden while the UI is hidden
	public GameObject overlayCanvas;

	// the pointer is over the rect (screen pixels)
	public static bool RectContainsMouse(RectTransform rect)
	{
		return RectTransformUtility.RectangleContainsScreenPoint(rect, Input.mousePosition, null);
	}

	public UIBlueprintCopyMode blueprintCopy = new UIBlueprintCopyMode();

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		uiGame._Init();
		uiGame._Open();
	}

	// a game begins: the in-game UI is freed and initialised again on its data
	public void OnGameBegin()
	{
		uiGame._Free();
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
