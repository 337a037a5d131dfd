/// <summary>
/// Holds one int field in a class, so every holder of an instance shares it by reference rather
/// than copying it.
/// </summary>
public class Mutex
{
	public int mutex;
}
