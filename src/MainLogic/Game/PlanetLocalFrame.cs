using UnityEngine;

// A planet's local frame in the universe: its place (a planet of this galaxy sits at its star's place and does not turn).
public struct PlanetLocalFrame
{
	public VectorLF3 uPosition;

	// the pose in this frame of a universe pose; without a turn of the planet, sailing or on foot make no difference
	public Pose LPose(EMovementState state, VectorLF3 uPos, Quaternion uRot)
	{
		return new Pose(uPos - uPosition, uRot);
	}
}
