// Stand-in for Unity UI's Image: only holds its sprite and colour.
namespace UnityEngine.UI;

/// <summary>
/// A UI image (Engine.Show names its sprite).
/// </summary>
public class Image : Component
{
	public Sprite sprite;
	public Color color = Color.white;
}
