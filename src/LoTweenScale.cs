/*
 * Lerps localScale from From (factor 0) to To (factor 1). With both left at one, the size does not
 * change.
 */
using UnityEngine;

/// <summary>
/// 缩放补间 (localScale)
/// </summary>
public class LoTweenScale : LoTweenBase
{
    public Vector3 From = Vector3.one;
    public Vector3 To = Vector3.one;

    protected override void Sample(float factor)
    {
        transform.localScale = Vector3.Lerp(From, To, factor);
    }
}
