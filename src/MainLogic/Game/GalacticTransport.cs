/// <summary>
/// The galaxy's transport, holding its station pool, which starts empty.
/// </summary>
public class GalacticTransport
{
	public StationComponent[] stationPool = new StationComponent[0];
}
