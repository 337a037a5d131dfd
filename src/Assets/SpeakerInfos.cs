/*
 * Serializable record that repeats SpeakerDesc's five settings and adds fade durations and target,
 * volume fade, time and two audio ids.
 */
using System;

[Serializable]
public struct SpeakerInfos
{
	public int id;

	public int tone;

	public int volume;

	public int pitch;

	public float length;

	public bool repeat;

	public bool timeElapseForever;

	public float fadeInDuration;

	public float fadeOutDuration;

	public float fadeTarget;

	public float volumeFade;

	public float time;

	public int audioId;

	public int oneShotAudioId;
}
