using UnityEngine;

// The machine's processors, as far as the engine tells them: the logical processor count; whether big and small cores
// mix (a hybrid CPU) is not known here, so not hybrid.
public class CpuTopology
{
	public int processorCount;

	public bool isHybridArch;

	// one bit for each logical processor
	public ulong processorMask
	{
		get
		{
			return processorCount >= 64 ? ulong.MaxValue : (1UL << processorCount) - 1UL;
		}
	}

	public static CpuTopology GetCurrentSystemCpuTopology()
	{
		return new CpuTopology { processorCount = SystemInfo.processorCount, isHybridArch = false };
	}
}
