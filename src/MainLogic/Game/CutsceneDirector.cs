using UnityEngine;

// Stands in for the game's cutscene director (the timeline that plays a cutscene's shots, effects and music): it
// plays the music source it is handed, takes the cutscene's length from the music's clip, keeps the time it is handed
// and the music at that time; it draws nothing.
public class CutsceneDirector : MonoBehaviour
{
	public float length;

	public float time;

	public bool skipped;

	public void StartCutscene(AudioSource bgm)
	{
		length = bgm.clip.length;
		time = 0f;
		skipped = false;
		bgm.time = 0f;
		bgm.Play();
	}

	public void UpdateCutscene(AudioSource bgm, float time)
	{
		this.time = time;
		bgm.time = Mathf.Min(time, length);
	}

	// the music ends with the timeline
	public void LateUpdateCutscene(AudioSource bgm, float time)
	{
		if (time >= length && bgm.isPlaying)
		{
			bgm.Stop();
		}
	}

	public void EndCutscene(AudioSource bgm)
	{
		skipped = true;
		time = length;
		bgm.time = length;
		bgm.Stop();
	}
}
