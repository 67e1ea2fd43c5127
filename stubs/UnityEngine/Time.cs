// Stand-in for the Unity engine's Time: a fixed step of 1/60 s, scaled by timeScale.
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime
        {
            get { return timeScale / 60f; }
        }

        internal static float time { get; private set; }

        internal static int frameCount { get; private set; }

        internal static void Advance()
        {
            frameCount++;
            time += deltaTime;
        }

        internal static void Reset()
        {
            timeScale = 1f;
            time = 0f;
            frameCount = 0;
        }
    }
}
