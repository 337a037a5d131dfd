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

	private static int reverseFrame = -1;

	private static float reverse;

	// the mouse wheel's turn this frame, as it was when first read in the frame
	public static float reverseDelta
	{
		get
		{
			if (reverseFrame != Time.frameCount)
			{
				reverseFrame = Time.frameCount;
				reverse = Input.mouseScrollDelta.y;
			}
			return reverse;
		}
	}

	// a function key (Ctrl, Alt) is held
	public static bool _functionOn(EFunctionKey key)
	{
		switch (key)
		{
			case EFunctionKey.FUNCTION_KEY_CTRL:
				return Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl);
			case EFunctionKey.FUNCTION_KEY_ALT:
				return Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt);
		}
		return false;
	}
}
