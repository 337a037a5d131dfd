/*
 * MonoBehaviour with charge and cold frame counts and a bullet proto id.
 */
using UnityEngine;

public class SiloDesc : MonoBehaviour
{
	public int chargeFrame;

	public int coldFrame;

	public int bulletProtoId;
}
