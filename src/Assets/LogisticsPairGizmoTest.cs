/*
 * A Unity component that holds tuning values for logistics pair gizmos: a prefab, line textures,
 * two materials, supply and demand colors, and ranges for cross-star lines, local lines,
 * convergence, billboards and the star map. A public static field holds one shared reference.
 * Awake, which Unity calls once when the component loads, has an empty body. Every field is
 * public, so the SerializeField attributes change nothing, because Unity already serializes public
 * fields.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class LogisticsPairGizmoTest : MonoBehaviour
{
	/// <summary>
	/// Shared by every instance of the class, and null until something assigns it.
	/// </summary>
	public static LogisticsPairGizmoTest instance;

	[SerializeField]
	public LogisticsPairGizmo logisticsPairGizmoPrefab;

	[SerializeField]
	public Texture[] lineTextures;

	[SerializeField]
	public Material logisticsPairGizmoMat;

	[SerializeField]
	public Material logisticsPairItemBillboardMat;

	[SerializeField]
	public float horizontalOffset;

	[SerializeField]
	public float parabolaPointHeightOffset;

	[SerializeField]
	public Color supplyColor;

	[SerializeField]
	public Color demandColor;

	/// <summary>
	/// From here to the next Header, fields are grouped in the Inspector under the cross-star line
	/// material label.
	/// </summary>
	[Header("跨星Line材质设置")]
	[SerializeField]
	public float multiplier;

	[SerializeField]
	public float alphaMultiplier;

	[SerializeField]
	public float UVSpeed;

	[SerializeField]
	public float UVMinDensity;

	[SerializeField]
	public float UVMaxDensity;

	/// <summary>
	/// Each Start/End distance pair marks the two ends of a distance range, and no attribute forces
	/// the start value below the end value.
	/// </summary>
	[SerializeField]
	public float UVDensityChangeStartDistance;

	[SerializeField]
	public float UVDensityChangeEndDistance;

	[SerializeField]
	public float meshMinWidth;

	[SerializeField]
	public float meshMaxWidth;

	[SerializeField]
	public float meshWidthPowArgs;

	[SerializeField]
	public float meshChangeStartDistance;

	[SerializeField]
	public float meshChangeEndDistance;

	[SerializeField]
	public float scaleStartDistance;

	[SerializeField]
	public float scaleEndDistance;

	[SerializeField]
	public float scaleStartValue;

	[SerializeField]
	public float scaleEndValue;

	[SerializeField]
	public float fadeStartDistance;

	[SerializeField]
	public float fadeEndDistance;

	[SerializeField]
	public Color remoteDefaultColor;

	[SerializeField]
	public float supplyDemandChangeLength;

	/// <summary>
	/// These two cull bounds are double, unlike the float distances around them.
	/// </summary>
	[SerializeField]
	public double cullMinDistance;

	[SerializeField]
	public double cullMaxDistance;

	[SerializeField]
	public float lineMappingDist;

	/// <summary>
	/// The local-line block repeats the cross-star fields, except for the width power argument,
	/// remote default color, supply-demand change length, cull bounds and line mapping distance,
	/// which it lacks. The convergence fields that follow also sit under this label.
	/// </summary>
	[Header("本地Line材质设置")]
	[SerializeField]
	public float localMultiplier;

	[SerializeField]
	public float localAlphaMultiplier;

	[SerializeField]
	public float localUVSpeed;

	[SerializeField]
	public float localUVMinDensity;

	[SerializeField]
	public float localUVMaxDensity;

	[SerializeField]
	public float localUVDensityChangeStartDistance;

	[SerializeField]
	public float localUVDensityChangeEndDistance;

	[SerializeField]
	public float localMeshMinWidth;

	[SerializeField]
	public float localMeshMaxWidth;

	[SerializeField]
	public float localMeshChangeStartDistance;

	[SerializeField]
	public float localMeshChangeEndDistance;

	[SerializeField]
	public float localScaleStartDistance;

	[SerializeField]
	public float localScaleEndDistance;

	[SerializeField]
	public float localScaleStartValue;

	[SerializeField]
	public float localScaleEndValue;

	[SerializeField]
	public float localFadeStartDistance;

	[SerializeField]
	public float localFadeEndDistance;

	[SerializeField]
	public float convergencePointHeight;

	[SerializeField]
	public float convergenceStartHeightOffset;

	[SerializeField]
	public float convergenceDivergence;

	[SerializeField]
	public float convergenceSpecialAstroRadius;

	[SerializeField]
	public float convergenceSpecialParabolaHeight;

	/// <summary>
	/// Range makes the Inspector show this as a slider limited to 0..1, but values set from code
	/// are not clamped.
	/// </summary>
	[SerializeField]
	[Range(0f, 1f)]
	public float convergenceSpecialTargetLerpPoint;

	/// <summary>
	/// billboardTargetLerpPoint gets the same 0..1 slider, while the other billboard distances have
	/// no bounds.
	/// </summary>
	[Header("Billboard材质设置")]
	[Range(0f, 1f)]
	[SerializeField]
	public float billboardTargetLerpPoint;

	[SerializeField]
	public float billboardMinDist;

	[SerializeField]
	public float billboardAroundDist;

	[SerializeField]
	public float billboardSinglePairTargetLerpPointPos;

	[SerializeField]
	public float billboardFadeStartDistance;

	[SerializeField]
	public float billboardFadeEndDistance;

	/// <summary>
	/// The star map block has a single UV density instead of a min/max pair, and uses lengths for
	/// its fade range where the other blocks use distances.
	/// </summary>
	[Header("星图材质设置")]
	[SerializeField]
	public float starmapMeshUVDensity;

	[SerializeField]
	public float starmapMeshChangeStartDistance;

	[SerializeField]
	public float starmapMeshChangeEndDistance;

	[SerializeField]
	public float starmapMeshMinWidth;

	[SerializeField]
	public float starmapMeshMaxWidth;

	[SerializeField]
	public float starmapMeshWidthPowArgs;

	[SerializeField]
	public float starmapFadeStartLength;

	[SerializeField]
	public float starmapFadeEndLength;

	[SerializeField]
	public float starmapLineFillStartDistance;

	[SerializeField]
	public float starmapLineFillEndDistance;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Awake()
	{
	}

}
