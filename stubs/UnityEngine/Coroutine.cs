// Stand-in for the Unity engine's Coroutine: a routine stepped by the frame runner; another
// coroutine can wait for it by yielding it.
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal object m_waitFor;
        internal int m_yieldFrame;
        internal bool m_done;
    }
}
