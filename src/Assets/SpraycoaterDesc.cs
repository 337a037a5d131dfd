/*
 * MonoBehaviour with an inc capacity and an array of inc item ids.
 */
using UnityEngine;

public class SpraycoaterDesc : MonoBehaviour
{
	public int incCapacity;

	public int[] incItemId;
}
