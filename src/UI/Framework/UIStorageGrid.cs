/// <summary>
/// Has no members at all: no data, no methods and no events.
/// </summary>
public class UIStorageGrid
{
}
