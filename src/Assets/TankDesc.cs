/*
 * MonoBehaviour holding one fluid storage count.
 */
using UnityEngine;

public class TankDesc : MonoBehaviour
{
	public int fluidStorageCount;
}
