using System;
using UnityEngine;
using UnityEngine.UI;

// The game's input field: userInputText is its engine input field's text; the end of an edit calls onEndEdit with it.
public class UIInputField : MonoBehaviour
{
	public InputField inputField;

	public event Action<string> onEndEdit;

	public string userInputText
	{
		get
		{
			return inputField.text;
		}
		set
		{
			inputField.text = value;
		}
	}

	public Text textComponent
	{
		get
		{
			return inputField.textComponent;
		}
	}

	private void Awake()
	{
		if (inputField == null)
		{
			inputField = GetComponent<InputField>();
		}
		inputField.onEndEdit.AddListener(OnEndEdit);
	}

	private void OnEndEdit(string text)
	{
		onEndEdit?.Invoke(text);
	}
}
