using UnityEngine;
using UnityEngine.UI;

// One item of the blueprint inspector's component list: the item's icon (small, or big for the big layouts) and the
// count the blueprint needs; folded, its description below hides. Placing it in the list shows it.
public class UIBlueprintComponentItem : MonoBehaviour
{
	public const float kHeight = 50f;

	public RectTransform rectTrans;
	public RectTransform descTrans;
	public Image small;
	public Image big;
	public Text countText;
	public Slider oldBar;
	public float expandInfoWidth = 200f;
	public float expHeight = 40f;
	public bool folded;
	public int index;

	int _itemId;
	int _needCount;

	public int itemId
	{
		get { return _itemId; }
		set
		{
			_itemId = value;
			small.sprite = big.sprite = ItemProto.GetItemIcon(value);
		}
	}

	public int needCount
	{
		get { return _needCount; }
		set
		{
			_needCount = value;
			countText.text = "x " + value;
		}
	}

	public int position
	{
		set
		{
			rectTrans.anchoredPosition = new Vector2(0f, -value * kHeight);
			gameObject.SetActive(true);
		}
	}

	public void SetRecipeFolding(bool fold)
	{
		folded = fold;
		descTrans.gameObject.SetActive(!fold);
	}
}
