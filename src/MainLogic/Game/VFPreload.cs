using UnityEngine;

public class VFPreload
{
	// the transform that carries the main camera: the screenshot tool turns and moves the view through it
	public static Transform cameraOffsetTrans;
}
