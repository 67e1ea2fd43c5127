/*
 * Full-screen white fade layer. Show caches the tween and the image on the first child; AlphaIn or
 * AlphaOut then fades that image's alpha from 0 to 1 or from 1 to 0 and runs the given callback
 * when the tween finishes.
 */
using UnityEngine;
using LoGameFrame;
using System;
using UnityEngine.UI;

/// <summary>
/// 白屏控制器
/// </summary>
public class WhiteScreenView : IViewUI
{
    private LoTweenAlpha m_tweenAlpha;

    private Image m_bg;


    protected override void AddButtonEvent()
    {
    }


    public override void Show()
    {
        SceneFit(true);
        base.Show();
        m_nViewId = UIViewId.nWhiteScreenView;

        m_tweenAlpha = transform.GetChild(0).gameObject.GetComponent<LoTweenAlpha>();

        m_bg = transform.GetChild(0).gameObject.GetComponent<Image>();
    }



    public override void Hide()
    {
        base.Hide();
    }


    /// <summary>
    /// 透明度渐入
    /// </summary>
    /// <param name="callBack"></param>
    public void AlphaIn(Action callBack)
    {
        // Both fades need Show to have run first, because it fetches the tween and the image; the
        // color is reset so the fade starts from the stated alpha.
        m_bg.color = new Vector4(1, 1, 1, 0);
        
        m_tweenAlpha.From = 0;
        m_tweenAlpha.To = 1;
        m_tweenAlpha.Play();

        // Both branches assign the callback, so passing null clears any earlier finish callback.
        if(callBack != null)
            m_tweenAlpha.onFinished = callBack;
        else
            m_tweenAlpha.onFinished = callBack;
    }

    /// <summary>
    /// 透明度渐出
    /// </summary>
    /// <param name="callBack"></param>
    public void AlphaOut(Action callBack)
    {
        m_bg.color = new Vector4(1, 1, 1, 1);

        m_tweenAlpha.From = 1;
        m_tweenAlpha.To = 0;
        m_tweenAlpha.Play();

        if (callBack != null)
            m_tweenAlpha.onFinished = callBack;
        else
            m_tweenAlpha.onFinished = callBack;
    }

}
