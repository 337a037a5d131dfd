using UnityEngine;
using UnityEngine.UI;

// A page of thanks beside the credits roll: a title and the works
public class UIThanksPage : MonoBehaviour
{
	// the thanks that the pages show in turn
	public static CreditsEntry[] allEntries
	{
		get
		{
			return CreditsRegister.thanks_;
		}
	}

	[SerializeField]
	public Text[] texts;

	public void Refresh(CreditsEntry entry)
	{
		// texts needs at least two elements; the entry's subtitle is not shown.
		texts[0].text = entry.title;
		texts[1].text = entry.works;
	}
}
