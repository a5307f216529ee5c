// Stand-in for Unity's Light: only holds its colour.
namespace UnityEngine;

/// <summary>
/// A light; only its colour.
/// </summary>
public class Light : Component
{
	public Color color;
}
