// Stand-in for the Unity engine's Input: mouse button 0 and the same press as touch 0, set by the
// host (the start program or a test) between frames, in screen pixels from the bottom left.
namespace UnityEngine
{
    public static class Input
    {
        private static bool s_held;
        private static bool s_down;
        private static bool s_up;
        private static bool s_moved;
        private static Vector3 s_position;

        public static Vector3 mousePosition
        {
            get { return s_position; }
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && s_down;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && s_up;
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && s_held;
        }

        public static int touchCount
        {
            get { return s_held || s_up ? 1 : 0; }
        }

        public static Touch GetTouch(int index)
        {
            TouchPhase phase = s_down ? TouchPhase.Began : s_up ? TouchPhase.Ended : s_moved ? TouchPhase.Moved : TouchPhase.Stationary;
            return new Touch(0, phase, s_position);
        }

        /// <summary>Host side: the pointer goes down at a screen point.</summary>
        public static void Press(Vector2 position)
        {
            s_position = position;
            s_held = true;
            s_down = true;
        }

        /// <summary>Host side: the pointer moves.</summary>
        public static void Move(Vector2 position)
        {
            s_position = position;
            s_moved = true;
        }

        /// <summary>Host side: the pointer is lifted.</summary>
        public static void Release()
        {
            if (s_held)
            {
                s_up = true;
            }
            s_held = false;
        }

        internal static void EndFrame()
        {
            s_down = false;
            s_up = false;
            s_moved = false;
        }
    }
}
