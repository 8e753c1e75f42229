// Stand-in of the Unity engine, not the engine: the host builds each scene in code.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        // The scene opens after the current frame.
        public static void LoadSceneAsync(string sceneName)
        {
            Engine.PendingScene = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.SceneName };
        }
    }
}
