// A detail popup of the game's manual about a tagged proto (see UIItemup); data says which one.
public class UIManually
{
	public int data;

	public UIManually(int _data)
	{
		data = _data;
	}
}
