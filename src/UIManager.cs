/*
 * Opens, hides and destroys UI views by integer id. Awake registers each id with a prefab name.
 * The first ShowView for an id loads that prefab asynchronously, creates it under the UI root and
 * caches the IView; later calls reuse the cached instance. A 30-slot array of shown flags is
 * updated by show, hide and destroy, and lets IsInMainView tell when the main view is the only one
 * open. Prompt popups are loaded separately and never cached.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Pairs a view id with the name of the prefab LoadUIAsync loads for it.
/// </summary>
public struct ViewInfo
{
    public ViewInfo(int nViewId, string strPrefabName)
    {
        this.nViewId = nViewId;
        this.strPrefabName = strPrefabName;
    }
    public int nViewId;                     //界面ID
    public string strPrefabName;            //预设名称
};

public class UIManager : MonoBehaviour
{
    private Dictionary<string, ViewInfo> m_viewInfoDic = new Dictionary<string, ViewInfo>();        //保存要加载的界面信息 -- 用字符串作为ID名
    private Dictionary<string, IView> m_viewDic = new Dictionary<string, IView>();                  //保存加载过的界面  -- 用字符串作为ID名

    private int m_nCurViewId = -1;      // 最近打开的ViewId
    private int m_nLastViewId = -1;     // 上一个打开的ViewId 
    /// <summary>
    /// Shown flag per view id, 1 when shown. It is indexed directly by id, so every view id must be
    /// from 0 to 29.
    /// </summary>
    private int[] showiewIdList = new int[30];
    private void Awake()
    {
        RegisterUI();
    }

    #region                                                                 //View的方法 
    /// <summary>
    /// For a cached view it updates the current and previous ids, marks the view shown, calls Show
    /// and runs the callback at once. For an unregistered id nothing happens and the callback never
    /// runs.
    /// </summary>
    public void ShowView(int viewId, Action<IView> callBack = null)
    {
        IView viewInfo;
        if (m_viewDic.TryGetValue(viewId.ToString(), out viewInfo))
        {
            m_nLastViewId = m_nCurViewId;
            m_nCurViewId = viewId;
            showiewIdList[m_nCurViewId] = 1;
            viewInfo.viewId = viewId;
            viewInfo.Show();
            IsInMainView();
            CircleList.ClearTempValue();
            if (callBack != null)
            {
                callBack(viewInfo);
            }
            return;
        }

        ViewInfo view;
        if (m_viewInfoDic.TryGetValue(viewId.ToString(), out view))
        {
            StartCoroutine(GameMgr.loadMgr.LoadUIAsync(view.strPrefabName, (GameObject obj) =>
            {
                // If another request finished loading this view in the meantime, the cached path
                // is used instead, so the key is never added twice; Dictionary.Add would throw on
                // a duplicate.
                if (m_viewDic.ContainsKey(viewId.ToString()))
                {
                    ShowView(viewId, callBack);
                    return;
                }
                // The new instance's IView is cached before Show, so later requests for this id
                // reuse it.
                IView uiView = Utils.NewObject(obj, GameMgr.uiTrans, -9999f).GetComponent<IView>();
                m_viewDic.Add(viewId.ToString(), uiView);
                m_nLastViewId = m_nCurViewId;
                m_nCurViewId = viewId;
                showiewIdList[m_nCurViewId] = 1;
                IsInMainView();
                uiView.viewId = viewId;
                uiView.Show();
                CircleList.ClearTempValue();
                if (callBack != null)
                {
                    callBack(uiView);
                }
            }));
        }
    }

    /// <summary>
    /// Does nothing for a view that was never loaded. isResetViewId rolls the current id back to
    /// the previous one without changing the previous id, so two resets in a row land on the same
    /// id.
    /// </summary>
    public void HideView(int viewId, bool isResetViewId = false)
    {
        IView viewInfo;
        if(m_viewDic.TryGetValue(viewId.ToString(),out viewInfo))
        {
            CircleList.ClearTempValue();
            CircleList.isRotation = false;
            Debug.Log("m_nLastViewId = " + m_nLastViewId);
            if(isResetViewId)
            {
                m_nCurViewId = m_nLastViewId;
            }
            showiewIdList[viewId] = 0;
            IsInMainView();
            viewInfo.Hide();
        }
    }

    /// <summary>
    /// The cache entry is removed even when the view was never loaded, so the next ShowView loads
    /// the prefab again.
    /// </summary>
    public void DestroyView(int viewId)
    {
        IView viewInfo;
        if (m_viewDic.TryGetValue(viewId.ToString(), out viewInfo))
        {
            showiewIdList[viewId] = 0;
            IsInMainView();
            viewInfo.Destroy();
        }
        m_viewDic.Remove(viewId.ToString());
    }
    #endregion

    private void RegisterUI()
    {
        RegisterUIByInfo(UIViewId.nGameOverView, "GameOver");
        RegisterUIByInfo(UIViewId.nRankingView, "Ranking");
        RegisterUIByInfo(UIViewId.nReviveView, "Revive");
        RegisterUIByInfo(UIViewId.nShopView, "Shop");
        RegisterUIByInfo(UIViewId.nPauseView, "Pause");
        RegisterUIByInfo(UIViewId.nBattleView, "Battle");
        RegisterUIByInfo(UIViewId.nMainView, "Main");
        RegisterUIByInfo(UIViewId.nWhiteScreenView, "WhiteScreen");
        RegisterUIByInfo(UIViewId.nCountdownView, "Countdown");
        RegisterUIByInfo(UIViewId.nSetUpView, "SetUp");
        RegisterUIByInfo(UIViewId.nLoginView, "Login");
        RegisterUIByInfo(UIViewId.nStartView, "Start");
        RegisterUIByInfo(UIViewId.nStoryView, "Story");
        RegisterUIByInfo(UIViewId.nLoadingView, "Loading");
        RegisterUIByInfo(UIViewId.nChangeName, "ChangeName");
        RegisterUIByInfo(UIViewId.nChangeLanguage, "ChangeLanguage");
        
    }

    /// <summary>
    /// Dictionary.Add throws if two registered views share an id.
    /// </summary>
    private void RegisterUIByInfo(int viewId, string strPrefabName)
    {
        ViewInfo viewInfo = new ViewInfo(viewId, strPrefabName);
        m_viewInfoDic.Add(viewId.ToString(), viewInfo);
    }


    public IView GetViewGameObject(int viewId)
    {
        IView viewInfo;
        if (m_viewDic.TryGetValue(viewId.ToString(), out viewInfo))
        {
            return viewInfo;
        }
        return null;
    }

    /// <summary>
    /// Lets other code replace the current id without touching the previous id or the shown flags.
    /// </summary>
    public int CurViewID
    {
        set
        {
            m_nCurViewId = value;
        }
        get
        {
            return m_nCurViewId;
        }
    }

    /// <summary>
    /// Each call loads and creates a new Prompt object; prompts are not tracked in the view cache.
    /// </summary>
    public void ShowPromptInfo(string showContent,string strReplace = "")
    {
        StartCoroutine(GameMgr.loadMgr.LoadUIAsync("Prompt", (GameObject obj) =>
        {
            GameObject newObj = Utils.NewObject(obj,GameMgr.uiTrans,0f);
            PropmtView view = newObj.GetComponent<PropmtView>();
            view.SetShowInfo(showContent,strReplace);
        }));
    }
    public void ShowPromptInfo(int nPromptId,string strReplace = "")
    {
        string showContent = LDataTipsManager.Instance.GetDataByKey(nPromptId.ToString()).tips;
        StartCoroutine(GameMgr.loadMgr.LoadUIAsync("Prompt", (GameObject obj) =>
        {
            GameObject newObj = Utils.NewObject(obj, GameMgr.uiTrans, 0f);

            // The tip text holds one translation per language joined by ';', and Common.nLanguage
            // picks the entry, so it must be in range for every tip.
            string[] showContentArr = Utils.Split(showContent, ";");
            showContent = showContentArr[Common.nLanguage];

            PropmtView view = newObj.GetComponent<PropmtView>();
            view.SetShowInfo(showContent, strReplace);
        }));
    }

    /// <summary>
    /// Counts every shown flag and returns true only when exactly one is set and it belongs to the
    /// main view. With main and pause both shown the count is 2 and the result is false. The calls
    /// inside this class ignore the result.
    /// </summary>
    public bool IsInMainView()
    {
        int viewCount = 0;
        for (int i= 0; i< showiewIdList.Length; i++)
        {
            if(showiewIdList[i] == 1)
            {
                viewCount ++;
            }
        }

        if(viewCount == 1 && showiewIdList[UIViewId.nMainView] == 1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only views already loaded are updated; a view loaded after this call is not affected by it.
    /// </summary>
    public void ChangeLanguage()
    {
        foreach (KeyValuePair<string,IView> viewInfo in m_viewDic)
        {
            viewInfo.Value.Language(null);
        }
    }
}
