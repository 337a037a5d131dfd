using UnityEngine;

// An entry where the player writes a custom description field of a blueprint: its target id and 100 texts.
public class UIAddCustomDescEntry : MonoBehaviour
{
	public int TargetId;

	public string[] Texts = new string[100];
}
