// Stand-in for UnityEngine.SceneManagement.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static string loadedScene;

    /// <summary>
    /// Records the name only; Unity loads the scene.
    /// </summary>
    public static void LoadScene(string sceneName) => loadedScene = sceneName;
}
