// Stand-in for Unity's Resources: loads files of the Resources folder beside the binaries.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine;

/// <summary>
/// Resources/PATH.prefab gives a GameObject template, .json a TextAsset, .png a Sprite, .wav an AudioClip; no file, null.
/// </summary>
public static class Resources
{
	private static Dictionary<string, Object> cache = new Dictionary<string, Object> ();

	public static Object Load (string path)
	{
		return Load<Object> (path);
	}

	public static T Load<T> (string path) where T : Object
	{
		if (!cache.TryGetValue (path, out Object o))
		{
			string f = Path.Combine (AppContext.BaseDirectory, "Resources", path);
			if (File.Exists (f + ".prefab"))
			{
				o = Prefab (f + ".prefab");
			}
			else if (File.Exists (f + ".json"))
			{
				o = new TextAsset { name = path, text = File.ReadAllText (f + ".json") };
			}
			else if (File.Exists (f + ".png"))
			{
				o = new Sprite { name = path };
			}
			else if (File.Exists (f + ".wav"))
			{
				o = new AudioClip { name = path };
			}
			cache[path] = o;
		}
		return o as T;
	}

	/// <summary>
	/// One object a line, tabs for depth: name, optional "x,y", component type names ("BoxCollider2D:w,h").
	/// </summary>
	private static GameObject Prefab (string file)
	{
		GameObject[] at = new GameObject[32];
		foreach (string line in File.ReadAllLines (file))
		{
			string s = line.TrimStart ('\t');
			if (string.IsNullOrWhiteSpace (s) || s[0] == '#')
			{
				continue;
			}
			int depth = line.Length - s.Length;
			string[] w = s.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			GameObject g = at[depth] = new GameObject (w[0], depth == 0 ? null : at[depth - 1].transform, w.Any (x => x is "RectTransform" or "Image" or "Text"), false);
			foreach (string x in w.Skip (1))
			{
				string[] p = x.Split (':');
				if (!char.IsLetter (x[0]))
				{
					g.transform.localPosition = Vector (x);
				}
				else if (p[0] != "RectTransform")
				{
					Component c = g.Add ((Component)Activator.CreateInstance (typeof (Engine).Assembly.GetTypes ().First (t => t.Name == p[0])));
					if (p.Length > 1)
					{
						((BoxCollider2D)c).size = Vector (p[1]);
					}
				}
			}
		}
		return at[0];
	}

	private static Vector2 Vector (string text)
	{
		float[] f = text.Split (',').Select (v => float.Parse (v, CultureInfo.InvariantCulture)).ToArray ();
		return new Vector2 (f[0], f[1]);
	}
}
