/// <summary>
/// Three piler states: None, Pile and Split. None is 0, the default value.
/// </summary>
public enum PilerState
{
	None,
	Pile,
	Split
}
