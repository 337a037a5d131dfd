using System.Collections.Generic;
using UnityEngine;

// The in-game UI: its windows are the manual behaviours on its child objects, which it creates, initialises,
// updates and frees with itself.
public class UIGame : ManualBehaviour
{
	public static UIGame instance;

	public ManualBehaviour[] windows;

	public UIBlueprintBrowser blueprintBrowser;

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
