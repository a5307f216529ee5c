// Stand-in for Unity's Sprite: an image asset, named after its Resources path.
namespace UnityEngine;

/// <summary>
/// An image; only its name.
/// </summary>
public class Sprite : Object
{
}
