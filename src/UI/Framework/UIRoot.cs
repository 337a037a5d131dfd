using UnityEngine;

// The root of the game's UI: each frame it drives the game UI, which drives its windows.
public class UIRoot : MonoBehaviour
{
	public static UIRoot instance;

	public UIGame uiGame;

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

	private void Update()
	{
		uiGame._Update();
	}

	private void LateUpdate()
	{
		uiGame._LateUpdate();
	}

	private void OnDestroy()
	{
		uiGame._Destroy();
	}
}
