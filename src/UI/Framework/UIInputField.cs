using System;
using UnityEngine;
using UnityEngine.UI;

// The game's input field: the engine's input field on its object, whose ends of edit it passes on as onEndEdit.
public class UIInputField : MonoBehaviour
{
	public InputField inputField;

	public event Action<string> onEndEdit;

	private void Awake()
	{
		if (inputField == null)
		{
			inputField = GetComponent<InputField>();
		}
		inputField.onEndEdit.AddListener(text => onEndEdit?.Invoke(text));
	}
}
