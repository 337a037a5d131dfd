/// <summary>
/// Eight longs make this struct 64 bytes: value plus seven pad fields, so array elements sit 64
/// bytes apart.
/// </summary>
public struct Pad64Byte
{
	public long value;

	public long pad1;

	public long pad2;

	public long pad3;

	public long pad4;

	public long pad5;

	public long pad6;

	public long pad7;
}
