/*
 * Story screen for new players. It types out the intro text in the current language, then opens
 * the name view, and when that view hides it reveals the continue button, which runs the callback
 * passed to SetCallBack.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 剧情界面
/// </summary>
public class StoryView : IViewTiny
{
   
    public Button m_btnPass;

    public Button m_btnContinue;

    public Text n_textContent;

    private System.Action m_callBack;




    string[] strDescList = { "某地科学实验室，忽然收到一段从地心传来的信号。但是信号内容无法破译，于是研究人员决定追寻信号前去地心探索但是\n意外发生了····", "A science laboratory (in a certain place) suddenly received a signal from the core of the earth, while the signal could not be deciphered. Those researchers decided to track down the signal and explore the center of the earth, but accidents happened…" };



    protected override void AddButtonEvent()
    {
        m_btnPass.onClick.AddListener(delegate ()
        {
            Debug.Log("m_btnPass");
        });


        m_btnContinue.onClick.AddListener(delegate ()
        {
            if (m_callBack != null)
            {
                m_callBack();
            }
        });
    }


    public override void Show()
    {
        SceneFit(true);
        base.Show();
        m_nViewId = UIViewId.nStoryView;

        // Continue stays hidden until the name view closes, so the callback cannot run before the
        // naming step.
        m_btnContinue.gameObject.SetActive(false);

        if (Common.nLanguage == LangugeType.nChinese)
        {
            n_textContent.fontSize = 65;
            // The label is set on a Text component that sits on the continue button's own object.
            m_btnContinue.GetComponent<Text>().text = "点击继续";
        }
        else if (Common.nLanguage == LangugeType.nEnglish)
        {
            n_textContent.fontSize = 50;
            m_btnContinue.GetComponent<Text>().text = "click to cotinue";
        }
        

        // Indexed directly by Common.nLanguage, so only 0 (Chinese) and 1 (English) work; any
        // other value throws here.
        n_textContent.text = strDescList[Common.nLanguage];

        n_textContent.GetComponent<TypewriteEffect>().SetFinishCallBack(delegate()
        {
            GameMgr.uiMgr.ShowView(UIViewId.nChangeName, delegate(IView view)
            {
                ChangeNameView changeView =(ChangeNameView)view;
                changeView.HideNoButton();
                changeView.SetHideCallBack(delegate()
                {
                    m_btnContinue.gameObject.SetActive(true);
                  
                });

            });
        });

    }



    public override void Hide()
    {
        base.Hide();
    }

    
    public void SetCallBack(System.Action call)
    {
        m_callBack = call;
    }
}
