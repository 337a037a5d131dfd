// The player's command state: the state of the camera it commands.
public class CommandState
{
	public CameraState cameraState = new CameraState();
}
