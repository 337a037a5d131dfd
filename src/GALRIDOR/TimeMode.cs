/*
 * Normal or Unscaled time. Normal is the default 0.
 */
namespace GALRIDOR
{
	public enum TimeMode
	{
		Normal,
		Unscaled
	}
}
