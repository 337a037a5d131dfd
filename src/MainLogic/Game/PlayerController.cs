// What drives the player: how it moves, its inspect action, and its command state (camera included).
public class PlayerController
{
	public EMovementState movementState;

	public PlayerAction_Inspect actionInspect = new PlayerAction_Inspect();

	public CommandState cmd = new CommandState();
}
