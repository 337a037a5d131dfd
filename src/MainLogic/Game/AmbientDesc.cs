/// <summary>
/// An empty class: it has no fields and no behaviour.
/// </summary>
public class AmbientDesc
{
}
