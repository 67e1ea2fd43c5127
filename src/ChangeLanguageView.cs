/*
 * Lets the player pick Chinese or English, refreshing the views through the UI manager and saving
 * the choice; leaving before any choice has been made falls back to Chinese.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeLanguageView : IViewTiny
{
    public Button m_btnChinese;
    public Button m_btnEnglish;
    public Button m_btnBack;
    public Text m_textDesc;

    void Start()
    {
        m_btnChinese.onClick.AddListener(()=> {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            // Choosing the language already in use does nothing, so views are not reloaded and
            // nothing is saved.
            if (Common.nLanguage != LangugeType.nChinese)
            {
                Common.nLanguage = LangugeType.nChinese;
                GameMgr.uiMgr.ChangeLanguage();
                SaveData.SaveNativeLanguage(Common.nLanguage);
            }
            
        });
        m_btnEnglish.onClick.AddListener(() => {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            if (Common.nLanguage != LangugeType.nEnglish)
            {
                Common.nLanguage = LangugeType.nEnglish;
                GameMgr.uiMgr.ChangeLanguage();
                SaveData.SaveNativeLanguage(Common.nLanguage);
            }
            
        });
        m_btnBack.onClick.AddListener(() => {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            GameMgr.uiMgr.HideView(UIViewId.nChangeLanguage, false);
            // A value of -1 means no language has been chosen yet, so backing out still stores
            // Chinese as the setting.
            if (Common.nLanguage == -1)
            {
                Common.nLanguage = LangugeType.nChinese;
                SaveData.SaveNativeLanguage(Common.nLanguage);
            }
        });
    }

    public override void Show()
    {
        SceneFit();
        base.Show();
    }

    public override void Language(System.Action call = null)
    {
        // The base call loads localized sprites and may finish later, while the description text
        // is set right away; for any language other than the two handled, the text is left
        // unchanged.
        base.Language(call);
        if (Common.nLanguage == LangugeType.nChinese)
        {
            m_textDesc.text = "语言设置";
        }
        else if (Common.nLanguage == LangugeType.nEnglish)
        {
            m_textDesc.text = "Select Language";
        }
    }
}
