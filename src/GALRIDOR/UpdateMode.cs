/*
 * Numbering starts at 1, so default(UpdateMode), which is 0, matches no named value.
 */
namespace GALRIDOR
{
	public enum UpdateMode
	{
		Update = 1,
		LateUpdate,
		FixedUpdate
	}
}
