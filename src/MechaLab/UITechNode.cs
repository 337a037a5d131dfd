using UnityEngine;

// A node of the tech tree's view.
public class UITechNode : MonoBehaviour
{
}
