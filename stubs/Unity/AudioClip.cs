// Stand-in for Unity's AudioClip: a sound asset, named after its Resources path.
namespace UnityEngine;

/// <summary>
/// A sound; only its name.
/// </summary>
public class AudioClip : Object
{
}
