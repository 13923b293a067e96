// Stand-in for UnityEngine.SceneManagement: a load unloads the scene at the end of the frame and asks the host to build the named one.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get { return Engine.activeScene; } }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene(); }

        public static void LoadScene(string sceneName)
        {
            Debug.Log("LoadScene " + sceneName);
            Engine.RequestScene(sceneName, null);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            Debug.Log("LoadSceneAsync " + sceneName);
            var op = new AsyncOperation();
            Engine.RequestScene(sceneName, op);
            return op;
        }
    }
}
