/// <summary>
/// A class with no members, so each instance carries no state.
/// </summary>
public class EnemyDFGroundSystem
{
}
