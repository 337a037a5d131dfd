/// <summary>
/// Declares the type only; it has no fields, properties or methods.
/// </summary>
public class UIControlPanelStationInspector
{
}
