/// <summary>
/// A memberless type whose instances hold no state and expose no methods.
/// </summary>
public class UISpeakerPanel
{
}
