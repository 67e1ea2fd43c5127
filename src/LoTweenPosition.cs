/*
 * Slides localPosition in a straight line from From at factor 0 to To at factor 1.
 */
using UnityEngine;

/// <summary>
/// 位置补间 (localPosition)
/// </summary>
public class LoTweenPosition : LoTweenBase
{
    public Vector3 From;
    public Vector3 To;

    protected override void Sample(float factor)
    {
        transform.localPosition = Vector3.Lerp(From, To, factor);
    }
}
