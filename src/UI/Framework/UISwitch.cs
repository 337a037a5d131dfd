/// <summary>
/// An empty class body with no fields, properties, methods or events.
/// </summary>
public class UISwitch
{
}
