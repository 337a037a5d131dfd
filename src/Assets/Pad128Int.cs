/*
 * Holds one int in a struct that StructLayout Size forces to 128 bytes, so array elements sit 128
 * bytes apart.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 128)]
public struct Pad128Int
{
	public int value;
}
