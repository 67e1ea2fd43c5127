/*
 * Plays a half-second LoTweenPosition from y 0 to y 300 and checks its position midway. It then
 * checks that onFinished sees the end point and the component turns itself off.
 */
using UnityEngine;
using Xunit;

public class TweenTests
{
    [Fact]
    public void PositionTweenReachesToAndThenCallsOnFinished()
    {
        FrameRunner.Reset();
        LoTweenPosition tween = new GameObject("moving").AddComponent<LoTweenPosition>();
        tween.enabled = false;
        tween.From = new Vector3(0f, 0f);
        tween.To = new Vector3(0f, 300f);
        tween.duration = 0.5f;
        Vector3 atFinish = Vector3.zero;
        tween.Play();
        // onFinished is set after Play but before any frame runs.
        tween.onFinished = () => atFinish = tween.transform.localPosition;

        FrameRunner.Run(0.25f);
        // At 0.25 of 0.5 seconds y is between 100 and 200, and the callback has not run yet.
        Assert.InRange(tween.transform.localPosition.y, 100f, 200f);
        Assert.Equal(0f, atFinish.y);

        // After 0.55 seconds in total the callback has seen y = 300.
        FrameRunner.Run(0.3f);
        Assert.Equal(300f, atFinish.y, 3);
        Assert.False(tween.enabled);
    }
}
