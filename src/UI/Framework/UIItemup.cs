// The item pop-ups' resources: here the prefab of a signal's count icon (the scene sets it).
public class UIItemup
{
	public static UIResCountIcon signalResPrefab;
}
