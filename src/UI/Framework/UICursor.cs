using UnityEngine;

// The game's cursor: shown while visible and open; a capture closes it and opens it again.
public static class UICursor
{
	private static bool shown = true;

	private static bool opened = true;

	public static bool visible
	{
		get
		{
			return shown;
		}
		set
		{
			shown = value;
			Apply();
		}
	}

	public static void Open()
	{
		opened = true;
		Apply();
	}

	public static void Close()
	{
		opened = false;
		Apply();
	}

	private static void Apply()
	{
		Cursor.visible = shown && opened;
	}
}
