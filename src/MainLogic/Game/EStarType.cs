/// <summary>
/// A star's kind, which UniverseGen draws from the star's seed and which sets its colour and
/// radius.
/// </summary>
public enum EStarType
{
	MainSeqStar,
	GiantStar,
	WhiteDwarf,
	NeutronStar,
	BlackHole
}
