/*
 * Ends a round. Show updates the best score for the current mode, adds the collected gold and a
 * bonus to the player, saves locally and uploads, then shows the scores and the bonus. The buttons
 * return to the main view, restart the game in place, or only play a sound and log.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverView : IViewTiny
{
    public Button m_btnGoMain;
    public Button m_btnContinue;
    public Button m_btnRanking;
    public Text m_textMaxScore;
    public Text m_textCurScore;
    public Text m_textAddGold;


    protected override void AddButtonEvent()
    {
        m_btnGoMain.onClick.AddListener(()=> {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            // The game-over and battle views are hidden only in this callback, after the main view
            // has been shown.
            GameMgr.uiMgr.ShowView(UIViewId.nMainView, (IView view)=> {
                GameMgr.uiMgr.HideView(UIViewId.nGameOverView, false);
                GameMgr.uiMgr.HideView(UIViewId.nBattleView, false);
            });
        });

        m_btnContinue.onClick.AddListener(()=> {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            Debug.Log("m_btnContinue");

            // Restarting keeps the battle view open and closes only this panel.
            GameMgr.gameMgr.ReStartGame();
            GameMgr.soundMgr.PlayBacksound("dddd", false);
            GameMgr.gameMgr.PlayCurMapBackgroundMusic();

            GameMgr.uiMgr.HideView(UIViewId.nGameOverView, false);

        });

        m_btnRanking.onClick.AddListener(()=> {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            Debug.Log("m_btnRanking");
        });
    }

    public override void Show()
    {
        SceneFit();
        base.Show();
        m_nViewId = UIViewId.nGameOverView;


        int nMaxScore = 0;
        if (GameMgr.gameMgr.m_nCurGameModel == BattleModel.nNormal)
        {
            // The achievement is sent only when this run crosses 100 for the first time: a stored
            // best of 80 with a score of 120 submits it, while a stored best of 150 does not.
            if (GameMgr.gameMgr.m_playerInfo.normalMaxScore < 100 && GameMgr.gameMgr.m_nCurScore >= 100)
            {
                GameMgr.platformHelper.SubmitAchievement(AchievementType.nFloor100, -1);
            }
            // nMaxScore keeps the best from before this run, so with a best of 80 and a score of
            // 120 the label shows 80 while 120 is stored. In any mode other than the two handled,
            // it stays 0.
            nMaxScore = GameMgr.gameMgr.m_playerInfo.normalMaxScore;
            if (GameMgr.gameMgr.m_nCurScore > nMaxScore)
            {
                GameMgr.gameMgr.m_playerInfo.normalMaxScore = GameMgr.gameMgr.m_nCurScore;
            }

            

        }
        else if (GameMgr.gameMgr.m_nCurGameModel == BattleModel.nChallenger)
        {
            nMaxScore = GameMgr.gameMgr.m_playerInfo.challengerMaxScore;
            if (GameMgr.gameMgr.m_nCurScore > nMaxScore)
            {
                GameMgr.gameMgr.m_playerInfo.challengerMaxScore = GameMgr.gameMgr.m_nCurScore;
            }
        }


        

        m_textMaxScore.text = nMaxScore.ToString();
        m_textCurScore.text = GameMgr.gameMgr.m_nCurScore.ToString();


        // Collected gold and the role's extra reward are added before saving and uploading.
        GameMgr.gameMgr.m_playerInfo.AddGold(GameMgr.gameMgr.m_nCollectGold);
        int nExtra = GameMgr.roleSkillMgr.GetResultExtraRewardGold(GameMgr.gameMgr.m_nCollectGold);
        GameMgr.gameMgr.m_playerInfo.AddGold(nExtra);


        Debug.Log("6666666666666666666666666666666666");

        SaveData.SavePlayerInfo(GameMgr.gameMgr.m_strPlayerUid);


        Debug.LogError("GameOverView Show .........");
        GameMgr.httpMgr.UpdateDataToServer(() => {
        });

        

        // Only the extra amount is shown in m_textAddGold.
        m_textAddGold.text = "+" + nExtra.ToString();
    }
}
