/*
 * Four play modes, from PlayForever to BothStop, numbered 0 to 3.
 */
namespace GALRIDOR
{
	public enum PlayMode
	{
		PlayForever,
		StopWhenForwardToEnding,
		StopWhenBackToBeginning,
		BothStop
	}
}
