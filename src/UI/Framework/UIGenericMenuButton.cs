/// <summary>
/// An empty type that holds no state and defines no methods.
/// </summary>
public class UIGenericMenuButton
{
}
