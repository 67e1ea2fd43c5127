// Stand-in for the Unity engine's Application. The platform is Android, the build this stand-in
// stands for.
namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate;

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        /// <summary>Sends OnApplicationQuit, writes the prefs and ends the frame loop.</summary>
        public static void Quit()
        {
            FrameRunner.Quit();
        }
    }
}
