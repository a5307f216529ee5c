using UnityEngine;

/// <summary>
/// Plays looped music and one-shot sound effects from Resources, and fades the music.
/// </summary>
public class Audio : MonoBehaviour
{
	public static Audio Instance;

	private AudioSource musicSource;
	private AudioSource sfxSource;

	/// <summary>
	/// Music volume change a second; zero when no fade runs.
	/// </summary>
	private float fade = 0.0f;

	private void Awake ()
	{
		Instance = this;
		musicSource = gameObject.AddComponent<AudioSource> ();
		musicSource.loop = true;
		sfxSource = gameObject.AddComponent<AudioSource> ();
	}

	public void PlayMusic (string name)
	{
		fade = 0.0f;
		musicSource.clip = Resources.Load<AudioClip> ("Audio/Music/" + name);
		musicSource.volume = 1.0f;
		musicSource.Play ();
	}

	public void PlaySFX (string name)
	{
		sfxSource.PlayOneShot (Resources.Load<AudioClip> ("Audio/SFX/" + name));
	}

	/// <summary>
	/// -1 fades the music out in a second, then stops it.
	/// </summary>
	public void FadeMusic (float value)
	{
		fade = value;
	}

	private void Update ()
	{
		if (fade == 0.0f)
		{
			return;
		}

		musicSource.volume += fade * Time.deltaTime;

		if (musicSource.volume <= 0.0f)
		{
			musicSource.volume = 0.0f;
			musicSource.Stop ();
			fade = 0.0f;
		}
		else if (musicSource.volume >= 1.0f)
		{
			musicSource.volume = 1.0f;
			fade = 0.0f;
		}
	}
}
