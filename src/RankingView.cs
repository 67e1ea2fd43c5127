/*
 * Leaderboard with a normal tab and a challenger tab. Each tab asks the server for its list once
 * per opening and keeps the result, so later switches to that tab redraw from the stored list.
 * Hide clears the request flags, the lists and curTag, so the next Show requests fresh data. Row
 * objects are pooled in m_objArray and reused across redraws.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RankingView : IViewTiny
{
    public UnityEngine.UI.Button m_btnBack;
    public UnityEngine.UI.Button m_btnNormal;
    public UnityEngine.UI.Button m_btnChallenge;

    public UnityEngine.GameObject m_item;
    public UnityEngine.GameObject m_grid;
    public UnityEngine.GameObject m_objSelectTag;

    public UnityEngine.UI.Text m_textSelfRanking;

    /// <summary>
    /// Pool of row objects indexed by row position; slots are created on first use and hidden, not
    /// destroyed, between redraws.
    /// </summary>
    private GameObject[] m_objArray = new GameObject[50];


    /// <summary>
    /// Tab on screen: 0 none, 1 normal, 2 challenger. Hide resets it to 0 so that the next Show
    /// does not hit the early return in SetRankingItems.
    /// </summary>
    private int curTag;

    private bool m_bNormalRequestTag;
    private bool m_bChallengerRequestTag;

    private List<PlayerModel> m_normalList = new List<PlayerModel>();
    private List<PlayerModel> m_challengerList = new List<PlayerModel>();

    protected override void AddButtonEvent()
    {
        m_btnBack.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            GameMgr.uiMgr.HideView(UIViewId.nRankingView);
        });

        m_btnNormal.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            Debug.Log("m_btnNormal");
            // The flag is passed by ref so SetRankingItems can mark this tab's request as sent.
            SetRankingItems(1, ref m_bNormalRequestTag);
        });

        m_btnChallenge.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            Debug.Log("m_btnChallenge");
            SetRankingItems(2, ref m_bChallengerRequestTag);
        });
    }

    public override void Show()
    {
        SceneFit();

        base.Show();

        m_nViewId = UIViewId.nRankingView;

        SetRankingItems(1, ref m_bNormalRequestTag);
    }

    public override void Hide()
    {
        base.Hide();
        m_bNormalRequestTag = false;
        m_bChallengerRequestTag = false;
        curTag = 0;
        m_normalList.Clear();
        m_challengerList.Clear();
    }

    private void SetRankingItems(int nTag, ref bool bRequestTag)
    {
        // Clicking the tab that is already selected does nothing.
        if (curTag == nTag) return;
        curTag = nTag;

        string strType = "normal";
        if (nTag == 1) {
            strType = "normal";
            m_objSelectTag.transform.localPosition = m_btnNormal.transform.localPosition;
            m_textSelfRanking.text = GameMgr.gameMgr.m_playerInfo.normalMaxScore.ToString();
        } else {
            strType = "challenger";
            m_textSelfRanking.text = GameMgr.gameMgr.m_playerInfo.challengerMaxScore.ToString();
            m_objSelectTag.transform.localPosition = m_btnChallenge.transform.localPosition;
        }

        if (!bRequestTag) {
            Debug.Log("请求排行榜信息。。。。。。。。。。。。。。。。。。");
            // The response callback fills the list, and redraws only if its tab is still selected.
            GameMgr.httpMgr.RankingInfo(strType, delegate (List<PlayerModel> list) {
                Debug.Log("返回排行榜信息。。。。。。。。。。。。。。。。。。list.Count = " + list.Count);
                if (strType == "normal") {
                    m_normalList = list;
                    if (curTag == nTag) ResetItemInfo(nTag, m_normalList);
                } else {
                    m_challengerList = list;
                    if (curTag == nTag) ResetItemInfo(nTag, m_challengerList);
                }
            });
            // Set as soon as the request is sent, so switching tabs before the reply arrives does
            // not send a second request; the redraw then waits for the callback.
            bRequestTag = true;
        } else {
            // Redraws from the stored list, which may still be empty if the first reply has not
            // arrived.
            if (strType == "normal") {
                ResetItemInfo(curTag, m_normalList);
            } else {
                ResetItemInfo(curTag, m_challengerList);
            }
        }
    }

    private void ResetItemInfo(int nTag, List<PlayerModel> list)
    {
        // Every pooled row is hidden first, so rows left from a longer list do not stay on screen.
        for (int i = 0; i < m_objArray.Length; i++) {
            if (m_objArray[i] != null) {
                m_objArray[i].SetActive(false);
            }
        }
        int index = 0;
        foreach (PlayerModel player in list) {
            GameObject kObj = m_objArray[index];
            if (kObj == null) {
                kObj = Utils.NewObject(m_item, m_grid.transform);
            }
            kObj.SetActive(true);


            // Row prefab layout: child 1 holds the rank, which starts at 1, child 2 the name and
            // child 3 the score for the tab.
            kObj.transform.GetChild(1).GetComponent<Text>().text = (index + 1).ToString();
            kObj.transform.GetChild(2).GetComponent<Text>().text = player.name;
            if (nTag == 1) {
                kObj.transform.GetChild(3).GetComponent<Text>().text = player.normalMaxScore.ToString();
            } else {
                kObj.transform.GetChild(3).GetComponent<Text>().text = player.challengerMaxScore.ToString();
            }
            m_objArray[index] = kObj;
            index += 1;

            Debug.Log("创建排行榜信息。。。。。。。。。。。。。。。。。。。。。。。。。index = " + index.ToString());
        }
        Vector2 kSizeDelta = m_grid.GetComponent<RectTransform>().sizeDelta;
        // Grid height is 100 per row plus one extra row, so 10 players give 1100.
        m_grid.GetComponent<RectTransform>().sizeDelta = new Vector2(kSizeDelta.x, (100 * (index + 1)));
        Debug.Log(m_grid.GetComponent<RectTransform>().sizeDelta.y);
    }
}
