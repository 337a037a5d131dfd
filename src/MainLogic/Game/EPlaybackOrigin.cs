/// <summary>
/// An enum whose one member, Begin, is 0 and so is also its default.
/// </summary>
public enum EPlaybackOrigin
{
	Begin
}
