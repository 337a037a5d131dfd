using UnityEngine;

// The UI's camera
public class UICamera
{
	// the camera that renders a screen-space canvas; null while the UI is an overlay canvas laid out in screen pixels
	public static Camera canvasCamera;
}
