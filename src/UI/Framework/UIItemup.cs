using System.Collections.Generic;

// Stand-in for the game's item pop-up system: the detail popups asked for (UIManually and its kinds) are kept on a
// stack, the top one being the one shown; nothing is drawn.
public class UIItemup
{
	public class PopupStack : Stack<UIManually>
	{
		// pushes the popup unless the same one is already on top
		public bool TryPush(UIManually popup)
		{
			if (Count > 0 && Peek().GetType() == popup.GetType() && Peek().data == popup.data)
			{
				return false;
			}
			Push(popup);
			return true;
		}
	}

	public static readonly UIItemup Sys = new UIItemup();

	public PopupStack popupStack = new PopupStack();

	// the prefab of a signal's count icon (the scene sets it)
	public static UIResCountIcon signalResPrefab;
}
