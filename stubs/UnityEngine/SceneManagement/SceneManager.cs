// Stand-in for Unity: scene loading. The host builds the new scene's objects after a load.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        private static Scene active;

        public static Scene GetActiveScene() => active;

        // Ends the old scene's objects, names the new scene and restarts its clock.
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject go in Host.live)
            {
                go.ended = true;
            }
            Host.live.Clear();
            active.name = sceneName;
            Time.timeSinceLevelLoad = 0;
            Host.loads++;
        }
    }
}
