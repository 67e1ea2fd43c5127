// Stand-in for the Unity engine's UnityEngine.SocialPlatforms namespace, which PayHelper names in a
// using line only; a namespace needs one type to exist in a library.
namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
    }
}
