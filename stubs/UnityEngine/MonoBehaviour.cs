// Stand-in for the Unity engine's MonoBehaviour: a script component with coroutines and Invoke by
// method name; the frame runner sends it Awake, Start, Update and the other messages.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken;
        internal bool m_started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return FrameRunner.StartCoroutine(this, routine);
        }

        public void StopAllCoroutines()
        {
            FrameRunner.StopCoroutines(this);
        }

        public void Invoke(string methodName, float time)
        {
            FrameRunner.AddInvoke(this, methodName, time, -1f);
        }

        public void CancelInvoke(string methodName)
        {
            FrameRunner.CancelInvoke(this, methodName);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            FrameRunner.AddInvoke(this, methodName, time, repeatRate);
        }
    }
}
