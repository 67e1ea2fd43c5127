// Stand-in for the Java side's UnityPlayer.UnitySendMessage: a message to a scene object by name,
// delivered at the start of the next frame.
namespace UnityEngine
{
    public static class UnityPlayer
    {
        public static void UnitySendMessage(string gameObjectName, string methodName, string message)
        {
            FrameRunner.QueueMessage(gameObjectName, methodName, message);
        }
    }
}
