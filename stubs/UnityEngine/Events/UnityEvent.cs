// Stand-in for the Unity engine's UnityEvent: listeners added at run time, called in order.
using System;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private Action m_listeners;

        public void AddListener(Action call)
        {
            m_listeners += call;
        }

        public void Invoke()
        {
            if (m_listeners != null)
            {
                m_listeners();
            }
        }
    }
}
