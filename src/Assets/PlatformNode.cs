/// <summary>
/// Four bytes per node (height, type, color and block case), each limited to 0–255.
/// </summary>
public struct PlatformNode
{
	public byte height;

	public byte type;

	public byte color;

	public byte blockCase;
}
