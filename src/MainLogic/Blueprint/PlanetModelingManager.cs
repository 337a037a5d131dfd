// Stands in for the game's planet modeling (the reform cursor that marks points of a planet's surface to build
// foundations on): whether that cursor is on, and dropping its marks, which turns it off.
public static class PlanetModelingManager
{
	public static bool isPlanetCursor;

	public static void DeleteEmbryoPoints(PlanetData planet, PlayerController controller)
	{
		isPlanetCursor = false;
	}
}
