/*
 * Shop window with four purchase buttons tied to shop table keys 1 to 4, plus a back button that
 * hides the view. Show fills each item's gold and price labels from the same keys. A purchase
 * click looks up the row again and sends the Android or iOS product id to the platform helper,
 * while the Windows editor adds the gold directly to the player.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 商店
/// </summary>
public class ShopView : IViewTiny
{
    
    public Button m_btnItem1;

    public Button m_btnItem2;

    public Button m_btnBack;

    public Button m_btnItem3;

    public Button m_btnItem4;


    public GameObject m_item1;

    public GameObject m_item2;

    public GameObject m_item3;

    public GameObject m_item4;



    /// <summary>
    /// Each button plays the click sound first; each item button passes its number, which is turned
    /// into the shop key string.
    /// </summary>
    protected override void AddButtonEvent()
    {
        m_btnItem1.onClick.AddListener(delegate ()
        {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            Debug.Log("m_btnItem1");
            ClickPayItem(1);
        });

        m_btnItem2.onClick.AddListener(delegate ()
        {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            Debug.Log("m_btnItem2");
            ClickPayItem(2);
        });

        m_btnItem3.onClick.AddListener(delegate ()
        {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            Debug.Log("m_btnItem3");
            ClickPayItem(3);
        });

        m_btnItem4.onClick.AddListener(delegate ()
        {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            Debug.Log("m_btnItem4");
            ClickPayItem(4);
        });


        m_btnBack.onClick.AddListener(delegate ()
        {
            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);
            Debug.Log("m_btnBack");
            GameMgr.uiMgr.HideView(UIViewId.nShopView, false);

        });
    }


    public override void Show()
    {
        SceneFit(true);
        base.Show();
        m_nViewId = UIViewId.nShopView;

        SetItemInfo(m_item1, LDataShopManager.Instance.GetDataByKey("1"));
        SetItemInfo(m_item2, LDataShopManager.Instance.GetDataByKey("2"));
        SetItemInfo(m_item3, LDataShopManager.Instance.GetDataByKey("3"));
        SetItemInfo(m_item4, LDataShopManager.Instance.GetDataByKey("4"));
    }

    private void SetItemInfo(GameObject item, ShopData data)
    {
        // Each item object needs Text components on children 4 and 5: gold goes to child 4 and rmb
        // to child 5.
        item.transform.GetChild(4).GetComponent<Text>().text = data.gold.ToString();
        item.transform.GetChild(5).GetComponent<Text>().text = data.rmb.ToString();
    }


    
    /// <summary>
    /// 点击支付按钮
    /// </summary>
    /// <param name="id"></param>
    private void ClickPayItem(int id)
    {
        // On any platform other than Android, iPhone and the Windows editor, a purchase click does
        // nothing.
        if(Application.platform == RuntimePlatform.Android)
        {
            ShopData data = LDataShopManager.Instance.GetDataByKey(id.ToString());

            GameMgr.platformHelper.Pay(data.andProductId);
        }
        else if (Application.platform == RuntimePlatform.WindowsEditor)
        {
           AddTemoGold(id);
        }
        else if(Application.platform == RuntimePlatform.IPhonePlayer)
        {

            ShopData data = LDataShopManager.Instance.GetDataByKey(id.ToString());

            GameMgr.platformHelper.Pay(data.productId);
        }


    }


    /// <summary>
    /// Adds the row's gold with no payment, then refreshes the main view so the new total shows.
    /// </summary>
    private void AddTemoGold(int id)
    {
        ShopData data = LDataShopManager.Instance.GetDataByKey(id.ToString());

        GameMgr.gameMgr.m_playerInfo.AddGold(data.gold);

        GameMgr.gameMgr.RefreshMainView();
    }



}
