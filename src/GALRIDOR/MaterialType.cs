/*
 * Two choices: Shared (0) or UniqueForRenderer (1).
 */
namespace GALRIDOR
{
	public enum MaterialType
	{
		Shared,
		UniqueForRenderer
	}
}
