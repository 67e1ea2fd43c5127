// Stand-in for the Unity engine's ResourceRequest: the result of Resources.LoadAsync.
namespace UnityEngine
{
    public sealed class ResourceRequest : AsyncOperation
    {
        internal ResourceRequest(Object asset)
        {
            this.asset = asset;
        }

        public Object asset { get; private set; }
    }
}
