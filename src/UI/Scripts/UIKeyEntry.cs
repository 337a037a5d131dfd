/// <summary>
/// An empty class with no fields or methods, deriving only from object.
/// </summary>
public class UIKeyEntry
{
}
