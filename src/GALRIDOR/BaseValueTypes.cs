/*
 * An empty class in the GALRIDOR namespace, with no members.
 */
namespace GALRIDOR
{
	public class BaseValueTypes
	{
	}
}
