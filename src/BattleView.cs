/*
 * Drives the battle HUD: a pause button, gold and score labels, and three energy lights with an
 * optional guide effect. In, run from the base Awake, caches the light objects, and the Reset
 * methods copy the current GameMgr counters to the screen. The guide effect lives in m_guideEffect
 * until Hide, ResetDatas or ResetEnergyState(true) destroys it.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleView : IViewTiny
{
    public Button m_btnPause;
    public Text m_textGold;
    public Text m_textScore;
    public Transform m_tranEnergys;

    private GameObject[] lightEnergyList = new GameObject[5];

    private GameObject m_mapEffect;

    private bool isLoadGuideEffect;
    private GameObject m_guideEffect;

    protected override void AddButtonEvent()
    {
        m_btnPause.onClick.AddListener(()=> {
                GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            // After game over the click sound still plays, but the game is not paused and the
            // pause view does not open.
            if (GameMgr.gameMgr.m_bIsGameOver == true)
            {
                return;
            }
                GameMgr.gameMgr.IsGamePause = true;
                GameMgr.uiMgr.ShowView(UIViewId.nPauseView, (IView view)=> {

                });
        });
    }

    protected override void In()
    {
        for (int i =0;i< m_tranEnergys.childCount; ++i)
        {
            GameObject obj = m_tranEnergys.GetChild(i).GetChild(0).gameObject;
            lightEnergyList[i] = obj;
        }
    }

    public override void Show()
    {
        SceneFit();
        base.Show();
        m_nViewId = UIViewId.nBattleView;
        ResetEnergyState();
        isLoadGuideEffect = false;
        GameMgr.gameMgr.PlayCurMapBackgroundMusic();
    }

    public override void Hide()
    {
        base.Hide();
        if (m_guideEffect != null)
        {
            GameObject.Destroy(m_guideEffect);
            m_guideEffect = null;
        }
    }

    public void ResetEnergyState(bool hideGuide = false)
    {
        // Lights the first N of three slots, where N is the collected sphere count; with a count
        // of 2, slots 0 and 1 are lit and slot 2 is off.
        for (int i = 0; i < 3; ++i)
        {
            if (GameMgr.gameMgr.m_nCollectEnergySphereCount >= i + 1)
            {
                lightEnergyList[i].SetActive(true);
            }
            else
            {
                lightEnergyList[i].SetActive(false);
            }

        }
        if (GameMgr.gameMgr.m_nCollectEnergySphereCount == 3 && 
            SaveData.IsNeedGuide())
        {
            // Once the effect has been requested the method returns here, so while the count is 3
            // and the guide is still needed, the hideGuide branch below is not reached.
            if (isLoadGuideEffect == true)
            {
                return;
            }
            isLoadGuideEffect = true;
            GameMgr.effectMgr.GuideEffect(transform, (GameObject obj) => {
                m_guideEffect = obj;
            });
        }
        // Only this path calls SaveData.GuideFinish; Hide and ResetDatas destroy the effect
        // without recording the guide as finished.
        if (hideGuide == true && m_guideEffect != null)
        {
            GameObject.Destroy(m_guideEffect);
            m_guideEffect = null;
            SaveData.GuideFinish();
        }
    }

    public void ResetScore()
    {
        m_textScore.text = GameMgr.gameMgr.m_nCurScore.ToString();
    }

    public void ResetGold()
    {
        m_textGold.text = GameMgr.gameMgr.m_nCollectGold.ToString();
    }

    public void ResetDatas()
    {
        ResetGold();
        ResetScore();
        ResetEnergyState();
        if (m_guideEffect != null)
        {
            GameObject.Destroy(m_guideEffect);
            m_guideEffect = null;
        }
    }
}
