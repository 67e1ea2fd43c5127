/*
 * Revive offer shown when the player dies, with three ways out: give up, watch an ad, or pay gold.
 * Each way that closes the view clears m_bIsGameOver before hiding it, then calls either GameOver
 * or RoleRevive. A gold revive saves player info locally, and a completed ad is reported to the
 * server.
 */
using UnityEngine;

public class ReviveView : IViewTiny
{
    public UnityEngine.UI.Button m_btnBack;
    public UnityEngine.UI.Button m_btnVideo;
    public UnityEngine.UI.Button m_btnGoldRevive;

    public UnityEngine.UI.Text m_textGold;

    protected override void AddButtonEvent()
    {
        m_btnBack.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            Debug.Log("m_btnBack");
            // The flag is cleared before the view is hidden and GameOver is called, the same order
            // the other exits use.
            GameMgr.gameMgr.m_bIsGameOver = false;

            GameMgr.uiMgr.HideView(UIViewId.nReviveView);
            GameMgr.gameMgr.GameOver();
        });

        m_btnVideo.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            Debug.Log("m_btnVideo");
            bool isUnityAds = GameMgr.gameMgr.m_strAdsType == AdsType.strUnityAds;
            // Ad codes: "2" means playback started and pauses the music; "1" means it finished,
            // which is reported and revives the role; "-1" shows prompt 7 and leaves this view
            // open; any other code ends the game. Every code except "2" unpauses the music.
            GameMgr.platformHelper.PlayAds(isUnityAds, (strCode) => {
                if (strCode == "2") {//开始播放广告
                    GameMgr.soundMgr.PauseBackSound(true);
                } else {
                    if (strCode == "1") {//广告播放完毕
                        GameMgr.httpMgr.PlayAdsSucceed();

                        GameMgr.gameMgr.m_bIsGameOver = false;
                        GameMgr.uiMgr.HideView(UIViewId.nReviveView);

                        GameMgr.gameMgr.RoleRevive();
                    } else if (strCode == "-1") {
                        GameMgr.uiMgr.ShowPromptInfo(7);
                    } else {
                        GameMgr.gameMgr.m_bIsGameOver = false;
                        GameMgr.uiMgr.HideView(UIViewId.nReviveView);
                        GameMgr.gameMgr.GameOver();
                    }
                    GameMgr.soundMgr.PauseBackSound(false);
                }
            });
        });

        m_btnGoldRevive.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            Debug.Log("m_btnGoldRevive");
            // The cost is infoData.reviveGold; if the player lacks the gold, nothing happens and
            // the view stays open.
            if (Utils.CheckPlayerGoldIsEnough(GameMgr.infoData.reviveGold)) {
                Debug.Log("7777777777777777777777777777777777777777");
                GameMgr.gameMgr.m_playerInfo.SubGold(GameMgr.infoData.reviveGold);
                SaveData.SavePlayerInfo(GameMgr.gameMgr.m_strPlayerUid);

                GameMgr.gameMgr.m_bIsGameOver = false;
                GameMgr.uiMgr.HideView(UIViewId.nReviveView);

                GameMgr.gameMgr.RoleRevive();


            }
        });
    }

    public override void Show()
    {
        SceneFit();
        base.Show();
        m_nViewId = UIViewId.nReviveView;
        // Shows the same cost that the gold revive button charges.
        m_textGold.text = GameMgr.infoData.reviveGold.ToString();
    }
}
