// How the main thread runs: Auto (where the system puts it) or Bound (on the processors of its affinity mask).
public enum MThreadStrategy
{
	/// <summary>
	/// Auto is 0, so it is the default.
	/// </summary>
	Auto,
	Bound
}
