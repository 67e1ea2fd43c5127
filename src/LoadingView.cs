/*
 * Plays the role animation and, two seconds after each Show, runs the callback given to
 * SetLoadingShowCallBack.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingView : IViewTiny
{
    public SpriteAnimation m_roleAnima;

    private System.Action m_callBack;

    protected override void AddButtonEvent()
    {
    }

    public override void Show()
    {
        SceneFit();
        base.Show();
        m_roleAnima.Play(10f, -1f, -1, null);
        m_nViewId = UIViewId.nLoadingView;
        // The callback is kept after it runs, so every later Show calls it again unless it is
        // replaced.
        Invoke("TimeBack", 2.0f);
    }

    public override void Hide()
    {
        base.Hide();
    }

    public void SetLoadingShowCallBack(System.Action back)
    {
        m_callBack = back;
    }

    void TimeBack()
    {
        if (m_callBack != null)
        {
            m_callBack();
        }
    }
}
