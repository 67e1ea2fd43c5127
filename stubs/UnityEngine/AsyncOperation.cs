// Stand-in for the Unity engine's AsyncOperation: here every operation has finished by the time it
// is handed out; a coroutine that yields it resumes on a later frame.
namespace UnityEngine
{
    public class AsyncOperation
    {
        public bool isDone
        {
            get { return true; }
        }
    }
}
