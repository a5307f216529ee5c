// Stand-in for Unity's Input: keys and buttons held this frame and the one before, and the text typed, all set by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Names held (KeyCode names, Fire1, Fire2; any case): held now, Down held now and not before, Up before and not now.
/// </summary>
public static class Input
{
	internal static HashSet<string> held = new HashSet<string> (StringComparer.OrdinalIgnoreCase);
	internal static HashSet<string> previous = held;

	/// <summary>
	/// Text typed this frame.
	/// </summary>
	public static string inputString { get; internal set; } = "";

	/// <summary>
	/// Host side: the names held from the next frame on.
	/// </summary>
	public static void Hold (params string[] names)
	{
		held = new HashSet<string> (names, StringComparer.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Host side: the text typed in the next frame.
	/// </summary>
	public static void Type (string text)
	{
		inputString = text;
	}

	public static bool GetKey (KeyCode key)
	{
		return GetButton (key.ToString ());
	}

	public static bool GetKeyDown (KeyCode key)
	{
		return GetButtonDown (key.ToString ());
	}

	public static bool GetKeyUp (KeyCode key)
	{
		return GetButtonUp (key.ToString ());
	}

	public static bool GetKeyUp (string name)
	{
		return GetButtonUp (name);
	}

	public static bool GetButton (string name)
	{
		return held.Contains (name);
	}

	public static bool GetButtonDown (string name)
	{
		return held.Contains (name) && !previous.Contains (name);
	}

	public static bool GetButtonUp (string name)
	{
		return previous.Contains (name) && !held.Contains (name);
	}
}
