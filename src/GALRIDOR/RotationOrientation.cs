/*
 * Three orientations: Free, ForwardTangent and BackTangent. Free is the default 0.
 */
namespace GALRIDOR
{
	public enum RotationOrientation
	{
		Free,
		ForwardTangent,
		BackTangent
	}
}
