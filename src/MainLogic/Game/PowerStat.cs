// The power statistics of a factory's machines: machPool[1..machCursor-1] are in use (0 is never used).
public class PowerStat
{
	public int machCursor = 1;

	public PowerMachineStat[] machPool = new PowerMachineStat[1];
}
