/*
 * MonoBehaviour with a speaker's tone, volume, pitch, length and repeat flag.
 */
using UnityEngine;

public class SpeakerDesc : MonoBehaviour
{
	public int tone;

	public int volume;

	public int pitch;

	public float length;

	public bool repeat;
}
