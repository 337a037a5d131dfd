/*
 * Rotation in Path or World space. Path is the default 0.
 */
namespace GALRIDOR
{
	public enum RotationSpace
	{
		Path,
		World
	}
}
