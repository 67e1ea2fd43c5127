using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 透明度补间: the alpha of the Image/Text colour on this object, and on all below it when
/// includeChildren is set.
/// </summary>
public class LoTweenAlpha : LoTweenBase
{
    public float From;
    public float To = 1f;
    public bool includeChildren;

    /// <summary>
    /// 立即设置透明度
    /// </summary>
    public float Alpha
    {
        set { SetAlpha(transform, value); }
    }

    protected override void Sample(float factor)
    {
        Alpha = Mathf.Lerp(From, To, factor);
    }

    private void SetAlpha(Transform tran, float fAlpha)
    {
        Graphic graphic = tran.GetComponent<Graphic>();
        if (graphic != null)
        {
            Color color = graphic.color;
            color.a = fAlpha;
            graphic.color = color;
        }
        if (!includeChildren)
        {
            return;
        }
        for (int i = 0; i < tran.childCount; i++)
        {
            SetAlpha(tran.GetChild(i), fAlpha);
        }
    }
}
