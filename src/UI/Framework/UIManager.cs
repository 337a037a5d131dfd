// The game's UI manager: the owner that UI behaviours built in code are initialised by.
public class UIManager
{
	public static readonly UIManager singleton = new UIManager();
}
