// The game camera's state: its vertical field of view in degrees.
public class CameraState
{
	public float fov = 60f;
}
