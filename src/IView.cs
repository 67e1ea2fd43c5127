/*
 * Base for the UI views. Awake calls In and then AddButtonEvent as setup hooks. Show loads
 * localized sprites and only then brings the view to the front and marks it shown, while Hide
 * moves it off screen and runs a one-shot hide callback. Language loads only the entries whose
 * viewId equals m_nViewId at the moment it is called.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IView : MonoBehaviour
{
    protected bool m_bIsShow;
    private System.Action m_actHideCallBack;
    /// <summary>
    /// Stays -1 until a subclass assigns it; Language compares it with each language entry's
    /// viewId.
    /// </summary>
    protected int m_nViewId = -1;

    void Awake()
    {
        In();
        AddButtonEvent();
    }

    void Start()
    {

    }

    protected virtual void In()
    {

    }

    protected virtual void Out()
    {

    }

    public virtual void Hide()
    {
        m_bIsShow = false;
        // Hiding moves the view to (9999, 9999, 9999) and leaves the GameObject active, so its
        // Update methods keep running and must check m_bIsShow.
        transform.localPosition = Vector3.one * 9999;
        if (m_actHideCallBack != null)
        {
            m_actHideCallBack();
            // Cleared after running, so each callback set through SetHideCallBack fires once.
            m_actHideCallBack = null;
        }
    }

    public virtual void Show()
    {
        // The view becomes visible only when Language calls back, which happens after the last
        // counted sprite load finishes, or at once when no entry matches.
        Language(() => {
            m_bIsShow = true;
            transform.SetAsLastSibling();
            transform.localPosition = Vector3.zero;
        });
        
    }

    public virtual void Destroy()
    {
        GameObject.Destroy(this.gameObject);
    }

    protected virtual void AddButtonEvent()
    {

    }

    public void SetAsLastSibling()
    {
        transform.SetAsLastSibling();
    }

    public int viewId
    {
        get
        {
            return m_nViewId;
        }

        set
        {
            m_nViewId = value;
        }
    }

    public void SetHideCallBack(System.Action callBack)
    {
        m_actHideCallBack = callBack;
    }

    protected void SceneFit(bool isFitWidth = true)
    {
        // Resizes the first child's RectTransform, not the view's own, to the size from
        // Utils.GetSizeDelta.
        RectTransform rTran = transform.GetChild(0).GetComponent<RectTransform>();
        rTran.sizeDelta = Utils.GetSizeDelta(isFitWidth);
    }

    public virtual void Language(System.Action call = null)
    {
        // Counts pending loads: it goes up once per matching entry and down as each counted load
        // finishes, and the callback runs when it returns to 0.
        int nCount = 0;
        foreach (KeyValuePair<string, LanguageData> data in LDataLanguageManager.Instance.baseDataList)
        {
            if (data.Value.viewId == viewId)
            {

                Debug.Log("ssssssssssssssssssss  data.Value.objName = " + data.Value.objName);

                string strResName = data.Value.resName;
                nCount++;
                // The English setting's sprites use the "_e" suffix.
                if (Common.nLanguage == LangugeType.nEnglish)
                {
                    strResName = data.Value.resName + "_e";
                }
                // A button entry's resName holds several names separated by ';'. The first becomes
                // the Image sprite and counts toward completion. Each of the others is set as the
                // disabled, highlighted and pressed sprite together, so the last of them to load
                // wins.
                if (data.Value.isButton == true)
                {
                    string[] str = Utils.Split(data.Value.resName, ";");
                    for (int i = 0; i < str.Length; ++i)
                    {
                        // Copied so that each callback sees its own index rather than the shared
                        // loop variable.
                        int nIndex = i;
                        if (Common.nLanguage == LangugeType.nEnglish)
                        {
                            strResName = str[i] + "_e";
                        }
                        else
                        {
                            strResName = str[i];
                        }
                        StartCoroutine(GameMgr.loadMgr.LoadUISpriteAsync(strResName, (Sprite sp) =>
                        {
                            if (nIndex == 0)
                            {
                                Transform tran = this.transform.Find(data.Value.objName);
                                tran.GetComponent<Image>().sprite = sp;
                                tran.GetComponent<Image>().SetNativeSize();
                                nCount--;
                                if (nCount == 0 && call != null)
                                {
                                    call();
                                }
                            }
                            else
                            {
                                SpriteState spriteState = new SpriteState();
                                spriteState.disabledSprite = sp;
                                spriteState.highlightedSprite = sp;
                                spriteState.pressedSprite = sp;
                                this.transform.Find(data.Value.objName).GetComponent<Button>().spriteState = spriteState;
                            }
                            
                            
                        }));
                    }
                }
                else
                {
                    StartCoroutine(GameMgr.loadMgr.LoadUISpriteAsync(strResName, (Sprite sp) =>
                    {
                        this.transform.Find(data.Value.objName).GetComponent<Image>().sprite = sp;
                        this.transform.Find(data.Value.objName).GetComponent<Image>().SetNativeSize();
                        nCount--;
                        if (nCount == 0 && call != null)
                        {
                            call();
                        }
                    }));
                }
                
            }
        }
        // With no matching entries, the callback runs here right away.
        if (nCount == 0 && call != null)
        {
            call();
        }
    }
}
