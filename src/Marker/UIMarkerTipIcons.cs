/// <summary>
/// Adds nothing to ManualBehaviour, so every lifecycle step runs the base defaults.
/// </summary>
public class UIMarkerTipIcons : ManualBehaviour
{
}
