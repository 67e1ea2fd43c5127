/*
 * Pause overlay shown during a battle, offering a return to the main menu, a background music
 * toggle, and a way to continue through a countdown. Views are switched by showing the next view
 * first and hiding the old ones in the ShowView callback.
 */
using UnityEngine;

public class PauseView : IViewTiny
{
    public UnityEngine.UI.Button m_btnBack;
    public UnityEngine.UI.Button btn_sound;
    public UnityEngine.UI.Button btn_continue;

    public GameObject m_objSoundOpenTag;
    public GameObject m_objSoundCloseTag;

    protected override void AddButtonEvent()
    {
        m_btnBack.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            // The main view is shown first, and the pause and battle views are hidden only in its
            // callback.
            GameMgr.uiMgr.ShowView(UIViewId.nMainView, delegate (IView view) {
                GameMgr.uiMgr.HideView(UIViewId.nPauseView);
                GameMgr.uiMgr.HideView(UIViewId.nBattleView);
            });
        });

        btn_sound.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            GameMgr.soundMgr.ChangePlayBackgroundState();
            ChangeSoundIconTag();
        });

        btn_continue.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            // Continuing does not resume play directly; it opens the countdown view and closes
            // this one.
            GameMgr.uiMgr.ShowView(UIViewId.nCountdownView, delegate (IView view) {
                GameMgr.uiMgr.HideView(UIViewId.nPauseView);
            });
        });
    }

    public override void Show()
    {
        SceneFit();
        base.Show();
        m_nViewId = UIViewId.nPauseView;

        m_objSoundCloseTag.SetActive(false);


        ChangeSoundIconTag();
    }

    /// <summary>
    /// The open and close icons mirror IsCanPlayBackground. Show and the sound button both call
    /// this, so the icon follows the current state.
    /// </summary>
    private void ChangeSoundIconTag()
    {
        if (GameMgr.soundMgr.IsCanPlayBackground) {
            m_objSoundCloseTag.SetActive(false);
            m_objSoundOpenTag.SetActive(true);
        } else {
            m_objSoundCloseTag.SetActive(true);
            m_objSoundOpenTag.SetActive(false);
        }
    }

    public override void Hide()
    {
        base.Hide();
    }
}
