// Stand-in for Unity's SpriteRenderer: only holds its sprite.
namespace UnityEngine;

/// <summary>
/// Draws a sprite (Engine.Show names it).
/// </summary>
public class SpriteRenderer : Component
{
	public Sprite sprite;
}
