/*
 * Counts down 3, 2, 1, 0, one step per second after being shown, with a tick sound on 3 to 1 and a
 * different sound on 0, then hides itself, and hiding unpauses the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountdownView : IViewTiny
{
    public Text m_textTime;
    public float m_nTotalTime;

    public int m_nTime = 3;


    protected override void AddButtonEvent()
    {
        
    }

    public override void Show()
    {
        SceneFit();
        base.Show();
        m_nTime = 3;
        GameMgr.soundMgr.PlaySound(SoundType.strCountdown1);
        m_nViewId = UIViewId.nCountdownView;
        m_textTime.text = m_nTime.ToString();

    }

    void Update()
    {
        if (m_bIsShow == false)
        {
            return;
        }

        // The accumulator is reset to 0 rather than reduced by one second, so any overshoot past a
        // second is dropped on each tick.
        m_nTotalTime = m_nTotalTime + Time.deltaTime;
        if (m_nTotalTime >= 1)
        {
            m_nTotalTime = 0;
            TimeTaskCallBack();
        }
    }

    public override void Hide()
    {
        base.Hide();
        GameMgr.gameMgr.IsGamePause = false;
    }

    void TimeTaskCallBack()
    {
        m_nTime--;
        if (m_nTime >= 0)
        {
            m_textTime.text = m_nTime.ToString();
            if (m_nTime == 1 || m_nTime == 2)
            {
                GameMgr.soundMgr.PlaySound(SoundType.strCountdown1);
            }
            else if (m_nTime == 0)
            {
                GameMgr.soundMgr.PlaySound(SoundType.strCountdown2);
            }
        }
        else
        {
            // Reached one second after 0 is shown, so the view stays up for about four seconds in
            // all.
            GameMgr.uiMgr.HideView(UIViewId.nCountdownView, false);
        }
    }
}
