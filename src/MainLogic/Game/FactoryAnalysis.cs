// The analysis of a factory into blueprints: the version of the data it writes.
public static class FactoryAnalysis
{
	public const int GameVersion = 1;
}
