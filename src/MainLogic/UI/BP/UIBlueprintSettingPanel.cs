using UnityEngine;
using UnityEngine.UI;

// The blueprint inspector's layout settings panel: open or hidden, with its title in the current language.
public class UIBlueprintSettingPanel : MonoBehaviour
{
	public Text titleText;

	public bool active
	{
		get { return gameObject.activeSelf; }
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}

	public void OnLanguageChanged()
	{
		titleText.text = "Layout Settings".Translate();
	}
}
