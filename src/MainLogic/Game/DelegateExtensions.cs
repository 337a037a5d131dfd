using System;

// The game's extension methods on delegates.
public static class DelegateExtensions
{
	public static bool IsNull(this Delegate action)
	{
		return action == null;
	}
}
