// How the main thread runs on a hybrid CPU: Auto (where the system puts it) or on the big cores.
public enum MThreadStrategyHybrid
{
	/// <summary>
	/// Auto is 0, so it is the default.
	/// </summary>
	Auto,
	BigCores
}
