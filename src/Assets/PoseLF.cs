/*
 * Three double coordinates and four float rotation components. dataLen 40 is 3 doubles × 8 bytes
 * plus 4 floats × 4 bytes.
 */
using System;

[Serializable]
public struct PoseLF
{
	public const int dataLen = 40;

	public double x;

	public double y;

	public double z;

	public float rx;

	public float ry;

	public float rz;

	public float rw;
}
