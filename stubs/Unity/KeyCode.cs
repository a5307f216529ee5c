// Stand-in for Unity's KeyCode: the keys the scripts name.
namespace UnityEngine;

/// <summary>
/// Keys, compared by name with what the host holds.
/// </summary>
public enum KeyCode
{
	LeftArrow, RightArrow, A, D, K, Keypad4, Keypad6
}
