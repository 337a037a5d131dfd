// What a game has gone through and set for itself: here, how its frames and its phases wait (0 none, 1 auto, 2 on).
public class GameHistoryData
{
	public int frameWaiting;

	public int phaseWaiting;
}
