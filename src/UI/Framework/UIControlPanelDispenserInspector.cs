/// <summary>
/// A type with no members: instances carry no data and no behaviour.
/// </summary>
public class UIControlPanelDispenserInspector
{
}
