// Stand-in for Unity UI's Text: only holds its text and colour.
namespace UnityEngine.UI;

/// <summary>
/// A UI text (Engine.Show quotes it).
/// </summary>
public class Text : Component
{
	public string text = "";
	public Color color = Color.white;
}
