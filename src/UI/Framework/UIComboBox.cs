using UnityEngine;

// The game's combo box: the index of the item chosen, and its drop-down list, which Close folds away.
public class UIComboBox : MonoBehaviour
{
	public RectTransform rectTrans;

	public RectTransform m_DropDownList;

	public int itemIndex;

	public void Close()
	{
		m_DropDownList.gameObject.SetActive(false);
	}
}
