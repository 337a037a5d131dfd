// The game's options, of which these files use the affinity masks of the main thread and of the worker threads (one
// bit for each logical processor, 0 for any). instance is what the option windows edit; Apply puts it in effect:
// applied is what the game's threads run with.
public struct GameOption
{
	public static GameOption instance;

	public static GameOption applied;

	public ulong MT_BlockAffinityMask;

	public ulong WT_BlockAffinityMask;

	// for this CPU: the main thread on the first processor, the worker threads on the others
	public void AutoSetAffinityMask()
	{
		CpuTopology topology = CpuTopology.GetCurrentSystemCpuTopology();
		MT_BlockAffinityMask = 1UL;
		WT_BlockAffinityMask = topology.processorCount > 1 ? topology.processorMask & ~1UL : topology.processorMask;
	}

	public void Apply()
	{
		applied = this;
	}
}
