// A logistics station: its marker in the sector.
public class StationComponent
{
	/// <summary>
	/// Null until assigned; nothing here creates the marker.
	/// </summary>
	public StationMarker stationMarker;
}
