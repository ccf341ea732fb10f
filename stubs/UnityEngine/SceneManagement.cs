// Stand-in for Unity's SceneManager (a plain stand-in, not a rebuild of the engine): a scene loads
// on the next frame, when the host's code for that scene name creates its objects.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return EngineHost.RequestLoad(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = EngineHost.ActiveScene };
        }
    }
}

// Named in a using directive only.
namespace UnityEngine.SocialPlatforms
{
}
