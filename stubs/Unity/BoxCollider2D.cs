// Stand-in for Unity's BoxCollider2D: a box, centred on its object's position, that Engine checks for overlaps.
namespace UnityEngine;

/// <summary>
/// A collision box of width and height size.
/// </summary>
public class BoxCollider2D : Component
{
	public Vector2 size = new Vector2 (1, 1);
}
