/// <summary>
/// An enum with no named members; any value comes from casting an int.
/// </summary>
public enum ECraftSize
{
}
