// Stand-in for the FingerGestures plug-in's FingerDownEvent (PointCloudGestures names it only).
public class FingerDownEvent
{
}
