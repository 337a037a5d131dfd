using UnityEngine;

// The path the player takes from one planet to another, and whether it is still under way.
public class PlanetPath
{
	public PlanetData startPlanet;

	public PlanetData endPlanet;

	public bool notDoneYet;

	// where the path takes a player with this pose: the same pose about the end planet as it has about the start planet
	public (VectorLF3, Quaternion) GetUPoseAndRotationByLPose(EMovementState state, VectorLF3 uPosition, Quaternion uRotation)
	{
		Pose lpose = startPlanet.Sail.EMPLt().LPose(state, uPosition, uRotation);
		return (endPlanet.star.uPosition + (VectorLF3)lpose.position, lpose.rotation);
	}
}
