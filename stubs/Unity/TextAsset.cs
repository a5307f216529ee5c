// Stand-in for Unity's TextAsset: a text file of Resources.
namespace UnityEngine;

/// <summary>
/// A text file's contents.
/// </summary>
public class TextAsset : Object
{
	public string text { get; internal set; }
}
