// Stands in for the game's blueprint paste tool (the build tool that places a blueprint's buildings on the planet):
// it keeps the blueprint loaded into it, whether only facilities are pasted, and whether pasting is on.
public class BuildTool_BlueprintPaste
{
	public BlueprintData blueprint;

	public bool onlyFacility;

	public bool active;
}
