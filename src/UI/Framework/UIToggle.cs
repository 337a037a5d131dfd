using UnityEngine;
using UnityEngine.UI;

// The game's toggle: `on` is its engine toggle's state.
public class UIToggle : MonoBehaviour
{
	public Toggle toggle;

	public bool on
	{
		get
		{
			return toggle.isOn;
		}
		set
		{
			toggle.isOn = value;
		}
	}
}
