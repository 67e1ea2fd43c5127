/*
 * Main menu screen that shows a rotating ring of role objects, describes the role currently in
 * front, and lets the player buy or upgrade that role or start a normal or challenge battle with
 * it. The selected role is always the last child of m_roles, and GetCurSelectIndex reads its id
 * from that child's name. ResetShowInfo uses that id to rebuild the description, the name, the
 * prices and which of the upgrade, gold and rmb buttons is visible, and it caches m_nCurRoleId,
 * m_nCurRoleLevel and m_nSpendGold for the handlers. It runs on Show, on a language change, when
 * the ring stops rotating, and after each upgrade or purchase. A successful upgrade or purchase
 * saves player info locally, then pushes it to the server.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MainView : IViewUI
{
    [Header("按钮")]
    public Button m_btnSetup;
    public Button m_btnRanking;
    public Button m_btnStart;
    public Button m_btnChallenge;
    public Button m_btnUpgrade;
    public Button m_btnBuyGold;
    public Button m_btnRmb;
    public Button m_btnShop;

    [Header("文本")]
    public Text m_textUpgradeGold;
    public Text m_textBuyGold;
    public Text m_textBuyRmb;

    public Text m_textUserGold;

    public Text m_textRoleName;
    public Text m_textDesc;

    public Transform m_roles;

    /// <summary>
    /// Looked up from m_roles on the first Show only, when its rotation-end callback is also wired.
    /// </summary>
    private CircleList m_circleList;
    private int m_nCurRoleId;
    private int m_nCurRoleLevel;
    /// <summary>
    /// Gold cost of the next level, cached by ResetShowInfo; it stays 0 when no upgradeInfo entry
    /// matches the next level.
    /// </summary>
    private int m_nSpendGold;
    private bool m_bIsOwnTag;
    private RoleData roleData;

    /// <summary>
    /// Makes GameMgr.gameMgr.ResultReward run on the first Show only, not on later returns to this
    /// view.
    /// </summary>
    private bool m_bIsFirstShow = true;

    protected override void AddButtonEvent()
    {
        m_btnSetup.onClick.AddListener(delegate {
            Debug.Log("m_btnSetup");
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            GameMgr.uiMgr.ShowView(UIViewId.nSetUpView);
            Debug.Log("设置、、、、、、、、、、、、、、");
        });

        m_btnRanking.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            Debug.Log("m_btnRanking");

            GameMgr.uiMgr.ShowView(UIViewId.nRankingView);
        });


        m_btnStart.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);


            // The role id read from the front child's name is the role the battle starts with.
            GameMgr.gameMgr.GameStart(BattleModel.nNormal, GetCurSelectIndex());
            CircleList.ClearTempValue();
        });


        m_btnChallenge.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);


            GameMgr.gameMgr.GameStart(BattleModel.nChallenger, GetCurSelectIndex());
            CircleList.ClearTempValue();
        });


        m_btnUpgrade.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            Debug.Log("m_btnUpgrade");
            HandlerRoleUpgrade();
            CircleList.ClearTempValue();
        });

        m_btnBuyGold.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            Debug.Log("m_btnBuyGold");
            HandlerRoleBuy();
            CircleList.ClearTempValue();
        });

        // This button and m_btnBuyGold both call HandlerRoleBuy, which picks gold or platform
        // payment from the role's data rather than from the button pressed.
        m_btnRmb.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            Debug.Log("m_btnRmb");
            HandlerRoleBuy();
            CircleList.ClearTempValue();
        });

        m_btnShop.onClick.AddListener(delegate {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);


            GameMgr.uiMgr.ShowView(UIViewId.nShopView);
            Debug.Log("m_btnShop");
        });
    }

    protected override void In()
    {
    }

    public override void Show()
    {
        SceneFit();

        base.Show();

        m_nViewId = UIViewId.nMainView;
        // ResetData runs before the gold text is refreshed, so the menu shows the values left
        // after it.
        GameMgr.gameMgr.ResetData();

        RefreshUserGoldInfo();

        // Restarts animation 0, looping, on every role in the ring each time the menu is shown.
        for (int i = 0; i < m_roles.childCount; i++) {
            m_roles.GetChild(i).GetComponent<Animations>().PlayAnima(0, true);
        }

        GameMgr.soundMgr.PlayBacksound(SoundType.strMainBackgroundMusic);

        if (m_circleList == null) {
            m_circleList = m_roles.GetComponent<CircleList>();
            m_circleList.SetRotationEndCallBack(CircleListRotationEndCallBack);
            m_circleList.SetLine(0f);
        }

        ResetShowInfo();

        if (m_bIsFirstShow) {
            GameMgr.gameMgr.ResultReward();
            m_bIsFirstShow = false;
        }
    }

    public override void Language(Action call = null)
    {
        base.Language(call);

        // Chinese gets 1.5 line spacing and English 1.0; any other language keeps the spacing it
        // already has.
        if (Common.nLanguage == LangugeType.nChinese) {
            m_textDesc.lineSpacing = 1.5f;
        } else if (Common.nLanguage == LangugeType.nEnglish) {
            m_textDesc.lineSpacing = 1.0f;
        }

        // Rebuilds the texts because every localized field is picked by Common.nLanguage.
        ResetShowInfo();
    }

    public void RefreshUserGoldInfo()
    {
        m_textUserGold.text = GameMgr.gameMgr.m_playerInfo.gold.ToString();
    }

    private int GetCurSelectIndex()
    {
        // The last child is the role in front, and its id is the single character at index 4 of
        // its name, so a child named "Role3" gives 3. Only ids 0 to 9 fit, and int.Parse throws if
        // that character is not a digit.
        int childCount = m_roles.childCount;
        string strRoleObjName = m_roles.GetChild(childCount - 1).name;

        return int.Parse(strRoleObjName.Substring(4, 1));
    }

    private void CircleListRotationEndCallBack(int index)
    {
        ResetShowInfo();
    }

    public void ResetShowInfo()
    {
        int nRoleTid = GetCurSelectIndex();
        m_nCurRoleId = nRoleTid;
        m_bIsOwnTag = GameMgr.gameMgr.m_playerInfo.IsOwnRoleByRoleId(nRoleTid);
        roleData = LDataRoleManager.Instance.GetDataByKey(nRoleTid.ToString());
        int nRoleLevel = GameMgr.gameMgr.m_playerInfo.GetRoleLevelByRoleId(nRoleTid);
        // All three purchase buttons are hidden first, and at most one is switched back on below.
        m_btnUpgrade.gameObject.SetActive(false);
        m_btnBuyGold.gameObject.SetActive(false);
        m_btnRmb.gameObject.SetActive(false);
        RefreshUserGoldInfo();
        m_nCurRoleLevel = nRoleLevel;
        // Localized fields hold one entry per language separated by ";", and Common.nLanguage
        // picks the entry.
        string strRoleValue = Utils.Split(roleData.firstExplain, ";")[Common.nLanguage] + "\n";
        // A secondExplain of "0" means the role has no second line.
        if (roleData.secondExplain != "0")
            strRoleValue += Utils.Split(roleData.secondExplain, ";")[Common.nLanguage] + "\n";
        // The level bonus line appears only for roles the player holds above level 0.
        if (nRoleLevel > 0) {
            string strRoleAdd = nRoleLevel + Utils.Split(roleData.thirdExplain, ";")[Common.nLanguage];
            SkillupgradeData kSKillupgradeData = LDataSkillupgradeManager.Instance.GetDataByKey(roleData.upskillID.ToString());
            // Values below 1 are shown as percentages: value 0.05 at level 3 replaces X with
            // "15%".
            if (kSKillupgradeData.value < 1f) {
                string strAddValue = kSKillupgradeData.value * 100f * nRoleLevel + "%";
                strRoleAdd = strRoleAdd.Replace("X", strAddValue);
            } else if (nRoleTid == 6) {
                strRoleAdd = strRoleAdd.Replace("X", (nRoleLevel * kSKillupgradeData.value + 1).ToString());
            } else if (nRoleTid == 7) {
                strRoleAdd = strRoleAdd.Replace("X", (nRoleLevel * kSKillupgradeData.value + 5).ToString());
            } else {
                strRoleAdd = strRoleAdd.Replace("X", (nRoleLevel * kSKillupgradeData.value).ToString());
            }
            strRoleValue += strRoleAdd;
        }
        m_textDesc.text = strRoleValue;
        m_textRoleName.text = Utils.Split(roleData.name, ";")[Common.nLanguage];
        if (m_bIsOwnTag) {
            int nCurRoleLevel = GameMgr.gameMgr.m_playerInfo.GetRoleLevelByRoleId(nRoleTid);

            // upgradeInfo is a ";" list of "level,gold" pairs, and the pair count is taken as the
            // top level, so at that level the upgrade button stays hidden.
            string[] str = Utils.Split(roleData.upgradeInfo, ";");
            int nStrLen = str.Length;
            if (nCurRoleLevel == nStrLen) {
                m_btnUpgrade.gameObject.SetActive(false);
            } else {
                m_btnUpgrade.gameObject.SetActive(true);
                nCurRoleLevel += 1;
                m_nSpendGold = 0;
                // Finds the price of the next level: with "1,100;2,200;3,400" at level 1 the cost
                // is 200. If several pairs share a level the last one wins.
                for (int i = 0; i < nStrLen; ++i) {
                    string[] str1 = Utils.Split(str[i], ",");
                    if (int.Parse(str1[0]) == nCurRoleLevel) {
                        m_nSpendGold = int.Parse(str1[1]);
                    }
                }
                m_textUpgradeGold.text = m_nSpendGold.ToString();
            }
        } else {
            // For a role the player does not own, an rmb price takes precedence over a gold price;
            // if both are 0, no buy button is shown.
            if (roleData.rmb > 0) {
                m_textBuyRmb.text = roleData.rmb.ToString();
                m_btnRmb.gameObject.SetActive(true);
            } else if (roleData.gold > 0) {
                m_textBuyGold.text = roleData.gold.ToString();
                m_btnBuyGold.gameObject.SetActive(true);
            }
        }
    }

    private void HandlerRoleUpgrade()
    {
        // This cap comes from infoData.roleMaxLevel and is checked separately from the upgradeInfo
        // pair count.
        if (m_nCurRoleLevel >= GameMgr.infoData.roleMaxLevel) return;

        Debug.Log("HandlerRoleUpgrade               m_nSpendGold  " + m_nSpendGold);
        // Gold is taken first, then the role is upgraded and ResetShowInfo caches the next level's
        // price before the save and upload.
        if (Utils.CheckPlayerGoldIsEnough(m_nSpendGold)) {
            GameMgr.gameMgr.m_playerInfo.SubGold(m_nSpendGold);
            GameMgr.gameMgr.m_playerInfo.UpgradeRoleInfo(m_nCurRoleId);
            ResetShowInfo();
            Debug.Log("888888888888888888888888888888");
            SaveData.SavePlayerInfo(GameMgr.gameMgr.m_strPlayerUid);
            GameMgr.httpMgr.UpdateDataToServer(() => {});

            GameMgr.uiMgr.ShowPromptInfo(2);
        }
    }

    private void HandlerRoleBuy()
    {
        Debug.Log("HandlerRoleBuy m_nCurRoleId" + m_nCurRoleId.ToString());
        // Re-reads the role data using the id that ResetShowInfo cached.
        RoleData kRoleData = LDataRoleManager.Instance.GetDataByKey(m_nCurRoleId.ToString());
        if (kRoleData.gold > 0) {
            if (Utils.CheckPlayerGoldIsEnough(kRoleData.gold)) {
                if (Utils.CheckPlayerGoldIsEnough(kRoleData.gold)) {
                    GameMgr.gameMgr.m_playerInfo.SubGold(kRoleData.gold);
                    BuyRoleSucceed();
                }
            }
        } else {
            // Roles without a gold price go through platform payment with a product id per
            // platform. In the Windows editor the role is granted at once; on Android and iOS this
            // method does not grant it itself, and on other platforms nothing happens.
            if (Application.platform == RuntimePlatform.Android) {
                GameMgr.platformHelper.Pay(kRoleData.andpruductId);
            } else if (Application.platform == RuntimePlatform.WindowsEditor) {
                BuyRoleSucceed();
            } else if (Application.platform == RuntimePlatform.IPhonePlayer) {
                GameMgr.platformHelper.Pay(kRoleData.pruductId);
            }
        }
    }

    private void BuyRoleSucceed()
    {
        RoleData kRoleData = LDataRoleManager.Instance.GetDataByKey(m_nCurRoleId.ToString());

        // Adding the role before ResetShowInfo makes the view switch from the buy button to the
        // upgrade button.
        GameMgr.gameMgr.m_playerInfo.AddNewRoleInfo(m_nCurRoleId);
        ResetShowInfo();
        Debug.Log("555555555555555555555555555555555555555555555");
        SaveData.SavePlayerInfo(GameMgr.gameMgr.m_strPlayerUid);
        GameMgr.httpMgr.UpdateDataToServer(() => {});
        // Prompt 1 gets the role's localized name as its replacement text.
        GameMgr.uiMgr.ShowPromptInfo(1, Utils.Split(kRoleData.name, ";")[Common.nLanguage]);
    }
}
