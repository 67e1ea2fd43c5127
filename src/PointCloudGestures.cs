/*
 * Logs each recognised gesture's template name, its match score as a two-decimal percentage and
 * its distance. It then passes the gesture to the callback set by SetCustomGestureCallBack, if
 * there is one.
 */
using UnityEngine;
using System;

public class PointCloudGestures : MonoBehaviour
{
    public float GestureScale = 8;
    public Vector2 GestureSpacing = new Vector2(1.25f, 1.0f);   
    public int MaxGesturesPerRaw = 2;
    private Action<PointCloudGesture> m_CallBack;

    // Use this for initialization
    void Start()
    {

    }
    void OnCustomGesture(PointCloudGesture gesture)
    {

        string score = (gesture.MatchScore * 100).ToString("N2");
        Debug.Log("Matched " + gesture.RecognizedTemplate.name + " (score: " + score + "% distance:" + gesture.MatchDistance.ToString("N2") + ")");
        if (m_CallBack != null)
        {
            m_CallBack(gesture);
        }

    }
    void OnFingerDown(FingerDownEvent e)
    {

    }

    /// <summary>
    /// Replaces any earlier callback; passing null stops forwarding.
    /// </summary>
    public void SetCustomGestureCallBack(Action<PointCloudGesture> call)
    {
        m_CallBack = call;
    }

}
