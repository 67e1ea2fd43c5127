// Stand-in for the FingerGestures plug-in's PointCloudGesture: what its recognizer sends with
// OnCustomGesture when a drawn shape matches a template.
public class PointCloudGesture
{
    public PointCloudGesture(string templateName, float matchScore, float matchDistance)
    {
        RecognizedTemplate = new PointCloudGestureTemplate { name = templateName };
        MatchScore = matchScore;
        MatchDistance = matchDistance;
    }

    public PointCloudGestureTemplate RecognizedTemplate { get; private set; }
    public float MatchScore { get; private set; }
    public float MatchDistance { get; private set; }
}
