// Stand-in for Unity's AudioSource: prints "sound: NAME" where a speaker would sound.
using System;

namespace UnityEngine;

/// <summary>
/// Plays a clip; playing lasts until Stop.
/// </summary>
public class AudioSource : Component
{
	public AudioClip clip;
	public float volume = 1;
	public bool loop;

	public bool isPlaying { get; private set; }

	public void Play ()
	{
		Console.WriteLine ("sound: " + clip.name);
		isPlaying = true;
	}

	public void Stop ()
	{
		isPlaying = false;
	}

	public void PlayOneShot (AudioClip clip)
	{
		Console.WriteLine ("sound: " + clip.name);
	}
}
