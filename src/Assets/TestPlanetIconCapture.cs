/*
 * A MonoBehaviour with camera, globe and player-dot references, run and restart flags, theme and
 * style indices, and a capture state. It also holds icon and minimap capture settings.
 * DefaultExecutionOrder(99999) makes Unity run its event functions after those of scripts with
 * lower order values.
 */
using UnityEngine;

[DefaultExecutionOrder(99999)]
public class TestPlanetIconCapture : MonoBehaviour
{
	public Camera minimapCamera;

	public Renderer minimapGlobeRenderer;

	public Renderer playerDotRenderer;

	public bool restart;

	public bool run;

	public bool overrideMode;

	public int planetThemeIndex;

	public int planetThemeId;

	public int planetThemeStyleIndex;

	public int planetThemeStyleCount;

	public int captureState;

	[Header("设置")]
	public int planetIconSize;

	public int planetMinimapDecoSizeX;

	public int planetMinimapDecoSizeY;

	public float gammaPower;

	public long iconGameTick;

	public long miniGameTick;

	public float planetIconCamDist;

	public Vector3 planetIconCamEulerOfs;

	public bool debuging;

	public float planetMiniCamFov;

	public Vector3 planetMiniCamPosOfs;

	public Vector3 planetMiniCamEulerOfs;

	public float planetMiniWireIntens;

	public float planetMiniWireDens;

	public float planetMiniWireInvThick;
}
