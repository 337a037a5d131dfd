// The game's global options: here the scale of the worlds' radius.
public class GlobalOption
{
	/// <summary>
	/// Starts at 1, the scale that leaves a radius unchanged.
	/// </summary>
	public float worldRadiusScale = 1f;
}
