using UnityEngine;

// Stand-in for the game's audio system: a sound made by its name plays nothing.
public class VFAudio
{
	// a sound at pos (under parent when given), started now when play; kind and protoId say what it sounds for
	public static VFAudio Create(string _audioName, Transform _parent, Vector3 _pos, bool _play, int _kind = 0, int _protoId = 0)
	{
		// Always a new object per call, even for the same name.
		return new VFAudio();
	}
}
