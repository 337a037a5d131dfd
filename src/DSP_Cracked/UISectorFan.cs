using UnityEngine;
using UnityEngine.UI;

public class UISectorFan : MonoBehaviour
{
	public UISectorGraph graph;

	public Image fanImage;
}
