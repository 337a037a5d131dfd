// The mecha's forge: whether it keeps the lab's items managed by itself.
public class MechaForge
{
	public bool autoManageLabItems;

	// a lab tests whether it has a forge at all
	public static implicit operator bool(MechaForge forge)
	{
		// Lets `if (lab.forge)` read as a null test.
		return forge != null;
	}
}
