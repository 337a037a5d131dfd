/*
 * Adds no behaviour; it only gives objects a component of this type.
 */
using UnityEngine;

public class StarMaterialBlender : MonoBehaviour
{
}
