// One factory's production statistics: the power its generators make.
public class FactoryProductionStat
{
	/// <summary>
	/// Created with the stat, so it is set before anything reads it.
	/// </summary>
	public PowerStat powerGenStat = new PowerStat();
}
