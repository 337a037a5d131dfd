// A planet as a mecha sailing about it sees it.
public class PlanetSail
{
	public PlanetData planet;

	// the planet's local frame as it is now
	public PlanetLocalFrame EMPLt()
	{
		// A new frame on each call, with only uPosition set, taken from the planet's star.
		return new PlanetLocalFrame
		{
			uPosition = planet.star.uPosition
		};
	}
}
