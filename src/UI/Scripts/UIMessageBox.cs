/*
 * Show writes the title, message and button text into the box that TryGetSingleton finds and opens
 * it, and does nothing when none is found. Creation hides the object, and while events are
 * registered a press on button1 closes the box.
 */
using UnityEngine;
using UnityEngine.UI;

// The game's message box: a title, a message and one button that closes it.
public class UIMessageBox : ManualBehaviour
{
	[SerializeField]
	public Text titleText;

	[SerializeField]
	public Text messageText;

	[SerializeField]
	public UIButton button1;

	[SerializeField]
	public Text button1Text;

	public static void Show(string title, string message, string button1Text, int type)
	{
		if (TryGetSingleton(out UIMessageBox box))
		{
			box.titleText.text = title;
			box.messageText.text = message;
			box.button1Text.text = button1Text;
			box._Open();
		}
	}

	public override void _OnCreate()
	{
		gameObject.SetActive(false);
	}

	public override void _OnRegEvent()
	{
		button1.onClick += OnButton1Click;
	}

	public override void _OnUnregEvent()
	{
		button1.onClick -= OnButton1Click;
	}

	private void OnButton1Click(int obj)
	{
		_Close();
	}
}
