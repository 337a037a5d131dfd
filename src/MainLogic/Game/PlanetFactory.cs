using System.Collections.Generic;

// Stands in for the game's factory of a planet (its buildings, their systems and its batch building): here it holds
// only its planet and the markers it is handed, each a thumbnail icon and word with a name.
public class PlanetFactory
{
	public class Marker
	{
		public int icon;

		public string word;

		public string name;
	}

	public PlanetData planet;

	/// <summary>
	/// Starts empty rather than null, so markers can be added at once.
	/// </summary>
	public List<Marker> markers = new List<Marker>();
}
