/// <summary>
/// Wraps one float parameter in a struct.
/// </summary>
public struct PlanetAlgorithmParams
{
	public float param;
}
