/*
 * Serializable pair of a BaseValueTypes tag and the UnionValue it labels.
 */
using System;

namespace GALRIDOR
{
	[Serializable]
	public struct UnionValueWithType
	{
		public BaseValueTypes type;

		public UnionValue union;
	}
}
