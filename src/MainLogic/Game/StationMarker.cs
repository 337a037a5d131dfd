// A station's marker: where it is in the sector.
public class StationMarker
{
	/// <summary>
	/// Holds its type's default until something sets it.
	/// </summary>
	public VectorLF3 sectorPos;
}
