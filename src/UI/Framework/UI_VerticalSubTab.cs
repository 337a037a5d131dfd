// A sub-tab of a vertical tab group: its order among its siblings.
public class UI_VerticalSubTab : ManualBehaviour
{
	public int order;
}
