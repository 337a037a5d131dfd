/// <summary>
/// Pairs an int id with a CombineKey in one reference-type object.
/// </summary>
public class OverrideKey
{
	public int id;

	public CombineKey combineKey;
}
