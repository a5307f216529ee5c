using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the game from Main as the player does, runs frames and keeps the sounds it printed.
/// </summary>
public class Play
{
	private static StringWriter output;

	/// <summary>
	/// A new game with no progress, after its first frame.
	/// </summary>
	public static void Start ()
	{
		Globals.unlocked = null;
		Globals.beaten = null;
		Globals.lastBeaten = null;
		Restart ();
	}

	/// <summary>
	/// A new start that keeps the progress in Globals.
	/// </summary>
	public static void Restart ()
	{
		Engine.Reset ();
		Globals.battleActive = false;
		output = new StringWriter ();
		Console.SetOut (output);
		new GameObject ("Main").AddComponent<Main> ();
		Frames (1);
	}

	public static void Frames (int count, params string[] names)
	{
		for (int i = 0; i < count; i++)
		{
			Input.Hold (names);
			Engine.Step ();
		}
	}

	/// <summary>
	/// Holds the name for a frame, then lets go for a frame.
	/// </summary>
	public static void Press (string name)
	{
		Frames (1, name);
		Frames (1);
	}

	public static void Type (string text)
	{
		Input.Hold ();
		Input.Type (text);
		Engine.Step ();
	}

	/// <summary>
	/// Runs frames until the condition holds, at most a thousand; gives the number run.
	/// </summary>
	public static int Until (Func<bool> condition)
	{
		int count = 0;
		while (!condition ())
		{
			Assert.True (count++ < 1000, "timed out");
			Frames (1);
		}

		return count;
	}

	/// <summary>
	/// Chooses the first pilot and waits until the battle against the first foe is live.
	/// </summary>
	public static Battle ToBattle ()
	{
		Start ();
		Press ("Fire1");
		Until (() => Globals.battleActive);
		return UnityEngine.Object.FindObjectOfType<Battle> ();
	}

	public static T Find<T> () where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T> ();
	}

	public static bool Heard (string sound)
	{
		return output.ToString ().Contains ("sound: " + sound + "\n");
	}

	public static int Count (Transform transform)
	{
		int count = 0;
		foreach (Transform child in transform)
		{
			count++;
		}

		return count;
	}

	/// <summary>
	/// The newest child of that name.
	/// </summary>
	public static Transform Last (Transform transform, string name)
	{
		Transform last = null;
		foreach (Transform child in transform)
		{
			if (child.name == name)
			{
				last = child;
			}
		}

		return last;
	}
}
