// Stand-in for Unity's scene loading: the class of the scene's name builds it anew.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    /// <summary>
    /// Loads at once, unlike Unity, which finishes the load in a later frame.
    /// </summary>
    public static void LoadSceneAsync(string sceneName)
    {
        foreach (var gameObject in GameObject.scene.ToArray()) Object.Destroy(gameObject);
        System.Type.GetType(sceneName).GetMethod("Load").Invoke(null, null);
    }
}
