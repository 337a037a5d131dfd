// The statistic that a sector view planet stat entry shows.
public enum EUISVPlanetStat
{
	EnergyInput
}
