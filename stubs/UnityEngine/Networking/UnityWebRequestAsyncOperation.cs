// Stand-in for the Unity engine's UnityWebRequestAsyncOperation: a request that has finished.
namespace UnityEngine.Networking
{
    public sealed class UnityWebRequestAsyncOperation : AsyncOperation
    {
    }
}
