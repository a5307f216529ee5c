// Stand-in for Unity UI's LayoutElement: only holds its minimum size.
namespace UnityEngine.UI;

/// <summary>
/// A UI object's minimum size for layout.
/// </summary>
public class LayoutElement : Component
{
	public float minWidth, minHeight;
}
