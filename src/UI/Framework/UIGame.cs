using System.Collections.Generic;
using UnityEngine;

// The in-game UI: its windows are the manual behaviours on its child objects, which it creates, initialises,
// updates and frees with itself.
public class UIGame : ManualBehaviour
{
	public static UIGame instance;

	public ManualBehaviour[] windows;

	public UIGalaxyStarMap uiGalaxyStarMap;
	public UIBlueprintBrowser blueprintBrowser;

	// the last message box shown, and whether the build menu was called up
	public string messageBoxTitle;

	public string messageBoxText;

	public bool buildMenuShown;

	public GameData gameData
	{
		get
		{
			return GameMain.data;
		}
	}

	public BuildTool_BlueprintCopy blueprintCopyTool
	{
		get
		{
			return gameData.mainPlayer.controller.blueprintCopyTool;
		}
	}

	// button1/button2: the texts of the box's buttons (null: just an OK)
	public void ShowMessageBox(string title, string message, string button1, string button2)
	{
		messageBoxTitle = title;
		messageBoxText = message;
	}

	public void ShowBuildMenu()
	{
		buildMenuShown = true;
	}

	public override void _OnCreate()
	{
		instance = this;
		List<ManualBehaviour> list = new List<ManualBehaviour>();
		foreach (Transform child in transform)
		{
			ManualBehaviour window = child.GetComponent<ManualBehaviour>();
			if (window != null)
			{
				list.Add(window);
				window._Create();
			}
		}
		windows = list.ToArray();
	}

	public override void _OnDestroy()
	{
		foreach (ManualBehaviour window in windows)
		{
			window._Destroy();
		}
	}

	public override bool _OnInit()
	{
		foreach (ManualBehaviour window in windows)
		{
			window._Init();
		}
		return true;
	}

	public override void _OnFree()
	{
		foreach (ManualBehaviour window in windows)
		{
			window._Free();
		}
	}

	public override void _OnUpdate()
	{
		foreach (ManualBehaviour window in windows)
		{
			window._Update();
		}
	}

	public override void _OnLateUpdate()
	{
		foreach (ManualBehaviour window in windows)
		{
			window._LateUpdate();
		}
	}
}
