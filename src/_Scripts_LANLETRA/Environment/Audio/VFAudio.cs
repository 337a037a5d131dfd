using UnityEngine;

// Stand-in for the game's audio system: a sound made by its name keeps where and for what it was asked; it plays
// nothing.
public class VFAudio
{
	public string audioName;

	public Transform parent;

	public Vector3 position;

	public bool playing;

	public int kind;

	public int protoId;

	// a sound at pos (under parent when given), started now when play; kind and protoId say what it sounds for
	public static VFAudio Create(string _audioName, Transform _parent, Vector3 _pos, bool _play, int _kind = 0, int _protoId = 0)
	{
		return new VFAudio { audioName = _audioName, parent = _parent, position = _pos, playing = _play, kind = _kind, protoId = _protoId };
	}
}
