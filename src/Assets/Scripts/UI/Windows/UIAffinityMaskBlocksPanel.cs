using UnityEngine;

// The panel of the processors' blocks that the threads' affinity masks take, opened under the main-thread or the
// worker-thread row of the multithreading settings. The masks are centralized on the main thread's: the worker threads
// take the processors that the main thread leaves (all of them where the main thread has any).
public class UIAffinityMaskBlocksPanel : ManualBehaviour
{
	public ulong MThreadMask;

	public ulong WThreadMask;

	public new RectTransform trans
	{
		get
		{
			return rectTrans;
		}
	}

	public bool inBlocksPanelZone
	{
		get
		{
			// False while the panel is inactive, even when the mouse is over its rect.
			return gameObject.activeInHierarchy && UIRoot.RectContainsMouse(rectTrans);
		}
	}

	public override void _OnCreate()
	{
		// Starts hidden; OnOpen shows it.
		gameObject.SetActive(false);
	}

	public void UpdateCentralizedMask(ulong mainThreadMask)
	{
		ulong all = CpuTopology.GetCurrentSystemCpuTopology().processorMask;
		MThreadMask = mainThreadMask;
		// With all = 0xFF and a main mask of 0x03, the workers get 0xFC. A main mask of 0xFF
		// leaves nothing free, so the workers get 0xFF.
		WThreadMask = (all & ~mainThreadMask) != 0UL ? all & ~mainThreadMask : all;
	}

	public void OnOpen()
	{
		_Open();
	}

	public void OnClose()
	{
		_Close();
	}
}
