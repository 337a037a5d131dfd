/*
 * Every frame, the main player's pose is mapped into the game data's relative frame, and a screen
 * indicator is aimed toward the target pose given by the player's planet path. A hint element is
 * shown or hidden depending on whether the target is ahead of the camera, whether the arrival flag
 * for the starting star is unlocked, and the player's movement state. The vert and scrPos arrays
 * must come filled from outside with at least six and seven entries respectively, because indices
 * up to 5 and 6 are read.
 */
using UnityEngine;

public class UICommunicatorIndicator : ManualBehaviour
{
	[SerializeField]
	public RectTransform rect;

	[SerializeField]
	public RectTransform hintRect;

	public GameData gameData;

	public GameHistoryData history;

	public Player player;

	/// <summary>
	/// vert[0] is rewritten each late update with the vector toward the target; the other entries
	/// are only read here.
	/// </summary>
	public VectorLF3[] vert;

	public Vector3[] scrPos;

	public int birthStarId;

	public float offSetMulti;

	public bool indicatorActive;

	public VectorLF3 relPos;

	public Quaternion relRot;

	/// <summary>
	/// Reads the active state of the indicator rect itself, not of this component.
	/// </summary>
	public bool IndicatorActive => rect.gameObject.activeSelf;

	public override bool _OnInit()
	{
		gameData = d_gameData;
		history = gameData.history;
		player = d_gameData.mainPlayer;
		// Scales screen offsets by how wide this rect is compared with the screen: a rect width of
		// 1920 on a 960-pixel screen gives 1.5 / 2 = 0.75.
		offSetMulti = 1.5f / ((base.transform as RectTransform).rect.width / Screen.width);
		return true;
	}

	public override void _OnFree()
	{
	}

	public override void _OnOpen()
	{
		// Integer division by 100, so planet 1203 gives star 12.
		birthStarId = gameData.mainPlayer.planetId / 100;
	}

	public override void _OnClose()
	{
	}

	public override void _OnRegEvent()
	{
	}

	public override void _OnUnregEvent()
	{
	}

	public override void _OnUpdate()
	{
		Vector3 playerRelPos = gameData.relativePos + gameData.relativeRot * gameData.mainPlayer.position;
		relPos = playerRelPos;
		relRot = gameData.relativeRotInverse * gameData.mainPlayer.rotation;
		indicatorActive = IndicatorActive;
		if (indicatorActive)
		{
			// scrPos[6] is zeroed during each late update, so this uses the value left from the
			// previous frame.
			rect.position = scrPos[6];
		}
		base._OnUpdate();
	}

	public Vector3 CalculateProperPos(VectorLF3 uPos, BoxCollider[] colliders)
	{
		// The result depends only on the camera and screen state: the screen point of the world
		// origin, measured from the screen center and divided by stabilizedScale; uPos and
		// colliders are not read.
		return base.rectTrans.fullscreen.ToWorldP((canvasCamera.WorldToScreenPoint(Vector3.zero) - new Vector3(screenWidth / 2, screenHeight / 2, 0f)) / stabilizedScale);
	}

	public override void _OnLateUpdate()
	{
		VectorLF3 playerPos = gameData.relativeRot * (gameData.relativeRot.Conjugate() * (player.uPosition - gameData.relativePos) / 2500.0);
		Quaternion playerRot = gameData.relativeRot * (gameData.relativeRotInverse * player.uRotation);
		var (targetPos, targetRot) = player.planetPath.GetUPoseAndRotationByLPose(player.controller.movementState, player.uPosition, player.uRotation);
		// While the path is still in progress, the target pose is taken from the initial planet at
		// the inspection's start time instead.
		if (player.planetPath.notDoneYet)
		{
			(targetPos, targetRot) = GameData.GetUPoseAndRotation(player.controller.actionInspect.initialPlanet.Sail.EMPLt().LPose(player.controller.movementState, player.uPosition, player.uRotation), player.controller.actionInspect.initialPlanet, player.controller.actionInspect.initialTime);
		}
		uint arriveFlag = GameData.ARRIVE_FLAG(birthStarId);
		// With no history available, the player counts as not arrived.
		bool notArrived = history == null || !history.TechUnlocked((int)arriveFlag);
		VectorLF3 toTarget = targetPos - player.position;
		Quaternion lookRot = Quaternion.LookRotation(toTarget);
		vert[0] = toTarget;
		scrPos[6].x = 0f;
		scrPos[6].y = 0f;
		scrPos[6].z = 0f;
		rect.rotation = Quaternion.Inverse(gameData.relativeRotInverse * lookRot) * Quaternion.LookRotation(playerRot * Vector3.right, playerRot * Vector3.up);
		scrPos[0] = canvasCamera.WorldToScreenPoint(vert[0]);
		scrPos[3] = canvasCamera.WorldToScreenPoint(vert[3]);
		// When the target is within 90 degrees of the camera's forward direction, or projects
		// behind the camera, and the flag is still locked, the hint is hidden in both
		// sub-branches.
		if ((Vector3.Angle(vert[0] - rect.position, canvasCamera.transform.forward) < 90f || scrPos[0].z < 0f) && notArrived)
		{
			if (indicatorActive && player.planetPath.notDoneYet && (player.controller.movementState == EMovementState.Run || player.controller.movementState == EMovementState.Sail))
			{
				hintRect.gameObject.SetActive(value: false);
			}
			else
			{
				hintRect.gameObject.SetActive(value: false);
			}
			rect.localRotation = Quaternion.Inverse(gameData.relativeRotInverse);
		}
		else
		{
			hintRect.gameObject.SetActive(value: true);
			// Each of the first three screen points is moved left by the matching vert pair's
			// length, scaled by the pixel width, the camera field of view and offSetMulti.
			scrPos[0].x -= (float)(vert[0] - vert[3]).magnitude * canvasCamera.scaledPixelWidth / gameData.mainPlayer.controller.cmd.cameraState.fov * offSetMulti;
			scrPos[1] = canvasCamera.WorldToScreenPoint(vert[1]);
			scrPos[1].x -= (float)(vert[1] - vert[4]).magnitude * canvasCamera.scaledPixelWidth / gameData.mainPlayer.controller.cmd.cameraState.fov * offSetMulti;
			scrPos[2] = canvasCamera.WorldToScreenPoint(vert[2]);
			scrPos[2].x -= (float)(vert[2] - vert[5]).magnitude * canvasCamera.scaledPixelWidth / gameData.mainPlayer.controller.cmd.cameraState.fov * offSetMulti;
			// Even in the visible branch the hint stays hidden while the indicator is active, the
			// path is not finished and the player is running or sailing.
			if (indicatorActive && player.planetPath.notDoneYet && (player.controller.movementState == EMovementState.Run || player.controller.movementState == EMovementState.Sail))
			{
				hintRect.gameObject.SetActive(value: false);
			}
			else
			{
				hintRect.gameObject.SetActive(value: true);
			}
			rect.position = base.rectTrans.fullscreen.ToWorldP(canvasCamera.WorldToScreenPoint(Vector3.zero) - new Vector3(screenWidth / 2, screenHeight / 2, 0f));
		}
		base._OnLateUpdate();
	}
}
