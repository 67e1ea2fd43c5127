// Stand-in for the FingerGestures plug-in's PointCloudGestureTemplate: a named shape.
public class PointCloudGestureTemplate : UnityEngine.Object
{
}
