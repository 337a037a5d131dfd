/*
 * Clamp, Loop or PingPong. Clamp is the default 0.
 */
namespace GALRIDOR
{
	public enum WrapMode
	{
		Clamp,
		Loop,
		PingPong
	}
}
