using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The game's combo box: its button shows the chosen item and drops the list of items below it; pressing an item
// chooses it (onValueChanged) and closes the list.
public class UIComboBox : MonoBehaviour
{
	// the items: filled in place (Add, Clear) or given and taken as a whole array
	public class ItemList : List<string>
	{
		public static implicit operator string[](ItemList items)
		{
			return items.ToArray();
		}

		public static implicit operator ItemList(string[] items)
		{
			ItemList list = new ItemList();
			list.AddRange(items);
			return list;
		}
	}

	public Button m_Button;

	public Text textComponent;

	// the drop-down list, hidden while closed; its items are copies of the prototype, itemHeight apart
	public RectTransform listTrans;

	public Button itemPrototype;

	public float itemHeight = 24f;

	[NonSerialized]
	public bool init;

	[NonSerialized]
	public int itemIndex;

	private ItemList items = new ItemList();

	private readonly List<Button> itemButtons = new List<Button>();

	public event Action onValueChanged;

	public ItemList Items
	{
		get
		{
			return items;
		}
		set
		{
			items = value ?? new ItemList();
			RefreshItems();
		}
	}

	public RectTransform rectTrans
	{
		get
		{
			return (RectTransform)transform;
		}
	}

	public bool isOpen
	{
		get
		{
			return listTrans.gameObject.activeSelf;
		}
	}

	private void Awake()
	{
		m_Button.onClick.AddListener(OnButtonClick);
	}

	private void LateUpdate()
	{
		RefreshText();
	}

	private void OnButtonClick()
	{
		if (isOpen)
		{
			Close();
		}
		else
		{
			Open();
		}
	}

	// the list opens on top of its neighbours
	public void Open()
	{
		transform.SetAsLastSibling();
		listTrans.gameObject.SetActive(true);
		RefreshItems();
	}

	public void Close()
	{
		listTrans.gameObject.SetActive(false);
	}

	// the button shows the chosen item; an open list gets one button per item
	public void RefreshItems()
	{
		RefreshText();
		if (!isOpen)
		{
			return;
		}
		while (itemButtons.Count < items.Count)
		{
			int index = itemButtons.Count;
			Button button = Instantiate(itemPrototype, listTrans);
			button.onClick.AddListener(() => OnItemClick(index));
			RectTransform rt = (RectTransform)button.transform;
			rt.anchorMin = new Vector2(0f, 1f);
			rt.anchorMax = Vector2.one;
			rt.pivot = new Vector2(0.5f, 1f);
			rt.sizeDelta = new Vector2(0f, itemHeight);
			rt.anchoredPosition = new Vector2(0f, -index * itemHeight);
			itemButtons.Add(button);
		}
		for (int i = 0; i < itemButtons.Count; i++)
		{
			itemButtons[i].gameObject.SetActive(i < items.Count);
			if (i < items.Count)
			{
				itemButtons[i].GetComponentInChildren<Text>(true).text = items[i];
			}
		}
		listTrans.sizeDelta = new Vector2(listTrans.sizeDelta.x, items.Count * itemHeight);
	}

	private void RefreshText()
	{
		if (textComponent != null)
		{
			textComponent.text = itemIndex >= 0 && itemIndex < items.Count ? items[itemIndex] : "";
		}
	}

	private void OnItemClick(int index)
	{
		Close();
		itemIndex = index;
		RefreshText();
		onValueChanged?.Invoke();
	}
}
