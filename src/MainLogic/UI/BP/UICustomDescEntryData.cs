// A custom description field of a blueprint: its target id (whose low and high halves sign it) and its 100 texts.
public class UICustomDescEntryData
{
	public int targetId;

	public string[] texts = new string[100];

	public UICustomDescEntryData(int targetId)
	{
		this.targetId = targetId;
	}

	public ushort sign0x100
	{
		get { return (ushort)targetId; }
	}

	public ushort sign0x101
	{
		get { return (ushort)(targetId >> 16); }
	}
}
