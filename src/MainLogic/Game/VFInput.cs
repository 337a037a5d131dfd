using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The game's input functions over the engine's input.
public static class VFInput
{
	private static int escUsedFrame = -1;

	// the pointer is over the blueprint copy tool's edit area on the planet (kept by the build tools)
	public static bool inEditorArea;

	public static bool escape
	{
		get
		{
			return Input.GetKeyDown(KeyCode.Escape);
		}
	}

	// cancel: the Esc key, unless something took it this frame
	public static bool cancel
	{
		get
		{
			return escape && !escUsed;
		}
	}

	public static bool escUsed
	{
		get
		{
			return escUsedFrame == Time.frameCount;
		}
	}

	public static void UseEscape()
	{
		escUsedFrame = Time.frameCount;
	}

	// an input field has the keyboard
	public static bool inText
	{
		get
		{
			GameObject selected = EventSystem.current?.currentSelectedGameObject;
			return selected != null && selected.GetComponent<InputField>() != null;
		}
	}
}
