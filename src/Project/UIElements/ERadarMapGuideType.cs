// What a radar map guide mark points at.
public enum ERadarMapGuideType
{
	Death,
	DysonAbsorbProj,
	GrassField
}
