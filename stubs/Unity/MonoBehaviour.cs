// Stand-in for Unity's MonoBehaviour: scripts whose messages (Awake, Update, ...) are found by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Base of scripts; a message runs the most derived method of its name, private ones of base classes too.
/// </summary>
public class MonoBehaviour : Component
{
	private static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

	internal bool started;

	internal void Send (string message, object value = null)
	{
		(Type, string) key = (GetType (), message);
		if (!methods.TryGetValue (key, out MethodInfo m))
		{
			for (Type t = key.Item1; m == null && t != typeof (MonoBehaviour); t = t.BaseType)
			{
				m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault (i => i.Name == message);
			}
			methods[key] = m;
		}
		if (m == null)
		{
			return;
		}
		ParameterInfo[] p = m.GetParameters ();
		m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, p.Length == 0 ? null : new[] { Convert.ChangeType (value, p[0].ParameterType) }, null);
	}
}
