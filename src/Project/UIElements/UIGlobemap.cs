/*
 * Declares the state of a globe map ManualBehaviour. It holds a fade and fade target with 0 and 1
 * bounds and a speed constant, the starting yaw, pitch and rotation, and the time since entering
 * the mode. It also holds next-target fields and two teleport gizmos with their cooldown, press
 * timer, radii and target.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGlobemap : ManualBehaviour
{
    public UIGame uiGame;
    public GameCamera gameCamera;
    public float fade;
    public float fadeTarget;
    public const float minFade = 0;
    public const float maxFade = 1;
    public const float fadeSpeed = 1.2f;
    public float origin_yaw;
    public float origin_pitch;
    public Quaternion start_rotation;
    public bool isShieldVisible;
    public float modeEnterTime;
    public bool waitingToGiveNextTarget;
    public Vector3 nextPosition;
    public float nextDist;
    [Header("teleport")]
    public CircleGizmo teleportGizmo0;
    public CircleGizmo teleportGizmo1;
    public float teleportCd;
    public float mouseRPressingTime;
    public float gizmoRadius;
    public float bodyRadius;
    public Vector3 teleportTargetPos;
    public bool hasTeleported;

    /// <summary>
    /// True only once fade is above 0.999 and modeEnterTime above 0.8, so fade 1 with modeEnterTime
    /// 0.5 still reads false.
    /// </summary>
    public bool modeReady => this.fade > 0.999f && this.modeEnterTime > 0.8f;

    public float th;
    public bool ignoreTeleport;
    public float h;
}
