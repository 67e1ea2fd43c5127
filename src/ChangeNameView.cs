/*
 * Edits the player's name. Input is capped at six characters as it is typed, and Yes requires at
 * least three before asking the server to accept the name. When the server accepts, the local
 * player info is updated and uploaded, and the view hides. Show fills the field with a generated
 * name for a player with the default name and with the current name otherwise, and HideNoButton
 * switches to a layout with Yes alone.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeNameView : IViewTiny
{
    public Button m_btnYes;
    public Button m_btnNo;
    public InputField m_inputField;
    private string m_strLastName;
    private string m_strCurName;

    private bool m_bIsNewPlayer = false;

    void Start()
    {
        m_inputField.onValueChanged.AddListener(onValueChanged);
        m_btnYes.onClick.AddListener(()=> {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            if (m_strCurName.Length < 3)
            {
                GameMgr.uiMgr.ShowPromptInfo(4, string.Empty);
            }
            else
            {
                GameMgr.httpMgr.ChangeName(m_strCurName, (string str) => {
                    // The reply "0" maps to prompt 5 and "-1" to prompt 6; any other reply is
                    // taken as acceptance of the new name.
                    if (str == "0")
                    {
                        GameMgr.uiMgr.ShowPromptInfo(5, string.Empty);
                    }
                    else if (str == "-1")
                    {
                        GameMgr.uiMgr.ShowPromptInfo(6, string.Empty);
                    }
                    else
                    {
                        GameMgr.gameMgr.m_playerInfo.name = m_strCurName;

                        Debug.LogError("ChangeNameView Show .........");

                        GameMgr.httpMgr.UpdateDataToServer(() => {
                        });

                        GameMgr.uiMgr.HideView(UIViewId.nChangeName, true);
                    }
                });
            }
        });

        m_btnNo.onClick.AddListener(()=> {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            GameMgr.uiMgr.HideView(UIViewId.nChangeName, true);
        });
    }

    public override void Show()
    {
        SceneFit();
        base.Show();
        // A player who still has the default name is offered a generated name instead.
        if (GameMgr.gameMgr.m_playerInfo.name == "新玩家")
        {
            m_strCurName = Utils.GetRandomName();
            m_inputField.text = m_strCurName;
        }
        else
        {
            m_inputField.text = GameMgr.gameMgr.m_playerInfo.name;
            m_strCurName = GameMgr.gameMgr.m_playerInfo.name;
        }
        // Restores the two-button layout in case HideNoButton moved Yes to the centre earlier.
        m_btnYes.transform.localPosition = new Vector3(-204, -155);
        m_btnNo.gameObject.SetActive(true);
    }

    public void onValueChanged(string str)
    {
        if (str.Length > 6)
        {
            // A seventh character reverts the field to the last accepted value and shows the same
            // prompt as a name that is too short.
            m_inputField.text = m_strCurName;
            GameMgr.uiMgr.ShowPromptInfo(4, string.Empty);
        }
        else
        {
            m_strCurName = str;
        }
    }

    public void HideNoButton()
    {
        m_btnYes.transform.localPosition = new Vector3(0, -155);
        m_btnNo.gameObject.SetActive(false);
    }
}
