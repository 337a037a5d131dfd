// One machine's power: what it generates each tick.
public struct PowerMachineStat
{
	/// <summary>
	/// A long can hold per-tick values beyond int's 2,147,483,647.
	/// </summary>
	public long genGlobalPowerPerTick;
}
