// Stand-in for the Unity engine's UnityEvent<T0>: listeners with one argument.
using System;

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        private Action<T0> m_listeners;

        public void AddListener(Action<T0> call)
        {
            m_listeners += call;
        }

        public void Invoke(T0 arg0)
        {
            if (m_listeners != null)
            {
                m_listeners(arg0);
            }
        }
    }
}
