// The mecha's own lab: whether it takes items before the mecha does, and the forge that can manage its items.
public class MechaLab
{
	public bool itemFeedPriority;

	/// <summary>
	/// Starts set, so a new lab already has a forge.
	/// </summary>
	public MechaForge forge = new MechaForge();
}
