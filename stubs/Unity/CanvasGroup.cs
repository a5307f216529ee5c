// Stand-in for Unity UI's CanvasGroup: only holds its alpha.
namespace UnityEngine.UI;

/// <summary>
/// The alpha of a UI subtree.
/// </summary>
public class CanvasGroup : Component
{
	public float alpha = 1;
}
