/// <summary>
/// Per-slot IO direction, belt id, storage index and a counter.
/// </summary>
public struct SlotData
{
	public IODir dir;

	public int beltId;

	public int storageIdx;

	public int counter;
}
