// The player's mecha: its lab.
public class Mecha
{
	/// <summary>
	/// Created with the mecha, so lab is set from the start.
	/// </summary>
	public MechaLab lab = new MechaLab();
}
