using UnityEngine;

// The game's mouse cursor
public static class UICursor
{
	public static bool visible
	{
		get
		{
			return Cursor.visible;
		}
		set
		{
			Cursor.visible = value;
		}
	}
}
