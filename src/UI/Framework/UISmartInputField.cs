/// <summary>
/// Declared with no members, so an instance stores and does nothing.
/// </summary>
public class UISmartInputField
{
}
