/// <summary>
/// The kind of a loaded game; Demo sets GameMain.demoDataReady and skips the UI's game start.
/// </summary>
public enum EGameDataType
{
	Normal,
	Demo
}
