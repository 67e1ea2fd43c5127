// Stand-in for the Unity engine's DownloadHandler: the text of the answer.
namespace UnityEngine.Networking
{
    public sealed class DownloadHandler
    {
        public string text { get; internal set; } = string.Empty;
    }
}
