using System;
using UnityEngine;
using UnityEngine.UI;

// The game's common dialog: a message with a yes button (unless noOptions) and a close button (if showClose). Yes
// closes it and calls onYes; close closes it and calls onOverrideClose.
public class UICommonDialog : ManualBehaviour
{
	public class Data
	{
		public string message;

		public bool showClose;

		public bool noOptions;

		public string yesText;

		public Action onYes;

		public Action onOverrideClose;
	}

	[SerializeField]
	public Text messageText;

	[SerializeField]
	public UIButton yesButton;

	[SerializeField]
	public Text yesButtonText;

	[SerializeField]
	public UIButton closeButton;

	public Data data;

	public static void ShowDialog(Data data)
	{
		if (TryGetSingleton(out UICommonDialog dialog))
		{
			dialog._Close();
			dialog.data = data;
			dialog._Open();
		}
	}

	public override void _OnCreate()
	{
		gameObject.SetActive(false);
	}

	public override void _OnOpen()
	{
		messageText.text = data.message;
		yesButton.gameObject.SetActive(!data.noOptions);
		yesButtonText.text = data.yesText;
		closeButton.gameObject.SetActive(data.showClose);
	}

	public override void _OnRegEvent()
	{
		yesButton.onClick += OnYesClick;
		closeButton.onClick += OnCloseClick;
	}

	public override void _OnUnregEvent()
	{
		yesButton.onClick -= OnYesClick;
		closeButton.onClick -= OnCloseClick;
	}

	private void OnYesClick(int obj)
	{
		_Close();
		data.onYes?.Invoke();
	}

	private void OnCloseClick(int obj)
	{
		_Close();
		data.onOverrideClose?.Invoke();
	}
}
