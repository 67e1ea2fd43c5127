/*
 * Settings panel with sound and music toggles, buttons that open the change-name and
 * change-language views in place of this one, and a label showing the player's uid.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetUpView : IViewTiny
{
    public Button m_btnBack;
    public Button m_btnSound;
    public Button m_btnBackground;
    public UnityEngine.UI.Button m_btnChangeUser;
    public UnityEngine.UI.Button m_btnChangeName;
    public UnityEngine.UI.Button m_btnChangeLanguage;

    public UnityEngine.UI.Text m_strPlayerUid;

    protected override void AddButtonEvent()
    {
        m_btnBack.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            GameMgr.uiMgr.HideView(UIViewId.nSetUpView);
        });
        
        m_btnSound.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            // Sound effects and background music are toggled on separate states, by this button
            // and m_btnBackground.
            GameMgr.soundMgr.ChangePlaySoundState();
        });

        m_btnBackground.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            GameMgr.soundMgr.ChangePlayBackgroundState();
        });

        m_btnChangeUser.onClick.AddListener(delegate {
            // This button only plays the click sound.
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
        });

        m_btnChangeName.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);


            // The change-name view is shown first, and this panel is hidden in its callback; the
            // language button below works the same way.
            GameMgr.uiMgr.ShowView(UIViewId.nChangeName, delegate (IView view) {
                GameMgr.uiMgr.HideView(UIViewId.nSetUpView);
            });
        });

        m_btnChangeLanguage.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            GameMgr.uiMgr.ShowView(UIViewId.nChangeLanguage, delegate (IView view) {
                GameMgr.uiMgr.HideView(UIViewId.nSetUpView);
            });
        });
    }

    protected override void In()
    {
    }

    public override void Show()
    {
        SceneFit();

        base.Show();

        m_nViewId = UIViewId.nSetUpView;
        // The uid text is refreshed on every Show.
        m_strPlayerUid.text = GameMgr.gameMgr.m_strPlayerUid;
    }
}
