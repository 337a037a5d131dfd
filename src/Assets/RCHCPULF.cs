/// <summary>
/// The double-precision form of RCHCPU, using VectorLF3 for point and normal.
/// </summary>
public struct RCHCPULF
{
	public double dist;

	public VectorLF3 point;

	public VectorLF3 normal;
}
