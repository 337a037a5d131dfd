// What drives the player: how it moves, its inspect action, and its command state (camera included).
public class PlayerController
{
	public EMovementState movementState;

	public PlayerAction_Inspect actionInspect = new PlayerAction_Inspect();

	public CommandState cmd = new CommandState();

	// the blueprint it pastes, its blueprint build tools, and the package those tools draw from (fakePackage, a copy
	// of the player's package as last handed to them)
	public StorageComponent fakePackage = new StorageComponent(Player.kPackageSize);

	public BlueprintData currentBlueprintPaste;

	public BuildTool_BlueprintPaste blueprintPasteTool = new BuildTool_BlueprintPaste();

	public BuildTool_BlueprintCopy blueprintCopyTool;

	public PlayerController()
	{
		blueprintCopyTool = new BuildTool_BlueprintCopy { pasteTool = blueprintPasteTool };
	}
}
