// What a new game is made from: the galaxy's seed and size.
public class GameDesc
{
	public int galaxySeed;

	public int starCount = 8;
}
