// Stand-in for Unity's SceneManager: only there because the scripts import its namespace.
namespace UnityEngine.SceneManagement;

/// <summary>
/// Unused: scenes here are prefabs under Main.
/// </summary>
public static class SceneManager
{
}
