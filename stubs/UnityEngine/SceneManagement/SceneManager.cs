// Stands in for the Unity engine (UnityEngine.SceneManagement): a load waits for the end of the frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static int? pending;

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
        }
    }
}
