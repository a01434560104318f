// Stand-in for Unity's SceneManager: the load happens at the end of the frame through the builder
// the host registered for that name.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation op = new AsyncOperation();
            Engine.LoadScene(sceneName, op);
            return op;
        }
    }
}
