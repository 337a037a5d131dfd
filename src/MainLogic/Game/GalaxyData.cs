/// <summary>
/// A generated galaxy: its seed, its star count and its stars.
/// </summary>
public class GalaxyData
{
	public int seed;

	public int starCount;

	public StarData[] stars;
}
