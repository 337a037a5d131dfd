using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The game's button: its engine button's click calls onClick with the button's data; a click of any mouse button
// calls onClickWithButton with the data and that button, a right click onRightClick.
public class UIButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
{
	[Serializable]
	public class TipSettings
	{
		public string tipText;
	}

	public Button button;

	public int data;

	public TipSettings tips = new TipSettings();

	public bool highlighted;

	[NonSerialized]
	public bool pressed;

	[NonSerialized]
	public bool selected;

	public event Action<int> onClick;

	public event Action<int, PointerEventData.InputButton> onClickWithButton;

	public event Action<int> onRightClick;

	public bool interactable
	{
		get
		{
			return button.interactable;
		}
		set
		{
			button.interactable = value;
		}
	}

	private void Awake()
	{
		if (button == null)
		{
			button = GetComponent<Button>();
		}
		button.onClick.AddListener(OnButtonClick);
	}

	private void OnButtonClick()
	{
		onClick?.Invoke(data);
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		pressed = true;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		pressed = false;
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (interactable)
		{
			onClickWithButton?.Invoke(data, eventData.button);
		}
		if (eventData.button == PointerEventData.InputButton.Right)
		{
			onRightClick?.Invoke(data);
		}
	}

	public void SetSelected(bool value)
	{
		selected = value;
	}
}
