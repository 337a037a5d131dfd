// The player's inspect action: the planet it started from and the game time it started at.
public class PlayerAction_Inspect
{
	public PlanetData initialPlanet;

	/// <summary>
	/// Both fields hold their defaults, null and 0, until an inspect sets them.
	/// </summary>
	public double initialTime;
}
