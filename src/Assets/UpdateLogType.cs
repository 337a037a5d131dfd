/// <summary>
/// Four categories numbered 0 to 3, from Features to Bugfix.
/// </summary>
public enum UpdateLogType
{
	Features,
	Changes,
	Balance,
	Bugfix
}
