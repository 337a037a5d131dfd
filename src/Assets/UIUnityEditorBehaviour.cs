/*
 * ExecuteInEditMode lets this component's event functions run in the editor. It holds one flag.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIUnityEditorBehaviour : MonoBehaviour
{
	public bool enableDebugPing;
}
