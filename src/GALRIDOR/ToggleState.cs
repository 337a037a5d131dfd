/*
 * Uninitialized is -1, so the default 0 is Off and On is 1.
 */
namespace GALRIDOR
{
	public enum ToggleState
	{
		Uninitialized = -1,
		Off,
		On
	}
}
