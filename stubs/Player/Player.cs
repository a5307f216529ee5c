// Stand-in for the Unity player: creates the start object as the first scene would, then runs
// frames from an input script read on standard input.
using System;
using UnityEngine;

/// <summary>
/// Reads lines until input ends: "N name..." runs N frames holding those names, "type WORD" one
/// frame in which WORD is typed, "show" prints the screen; "#" comments and blank lines do nothing.
/// </summary>
public class Player
{
	public static void Main ()
	{
		new GameObject ("Main").AddComponent<Main> ();

		string line;
		while ((line = Console.ReadLine ()) != null)
		{
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith ("#"))
			{
				continue;
			}

			if (words[0] == "show")
			{
				Console.WriteLine (Engine.Show ());
			}
			else if (words[0] == "type")
			{
				Input.Hold ();
				Input.Type (words[1]);
				Engine.Step ();
			}
			else
			{
				for (int i = int.Parse (words[0]); i > 0; i--)
				{
					Input.Hold (words[1..]);
					Engine.Step ();
				}
			}
		}
	}
}
