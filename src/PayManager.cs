/*
 * Grants purchased gold from the shop table. On iPhone, Start attaches a PurchaseManager and
 * routes its results to PayCallBack, which finds the product by id, adds its gold and saves the
 * player. AddGoldByProductId grants gold and refreshes the main view but does not save.
 */
using System.Collections.Generic;
using UnityEngine;

public class PayManager : MonoBehaviour
{
    private PurchaseManager iosPay;

    // Start is called before the first frame update
    void Start()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            iosPay = gameObject.AddComponent<PurchaseManager>();
            iosPay.SetPayCallBack(PayCallBack);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
        }
    }

    public void Pay(string strPayId)
    {
    }



    public void PayCallBack(int nCode, string productId)
    {
        // Only code 1 with a non-empty product id counts as a purchase.
        if (nCode == 1 && productId != string.Empty)
        {
            //以下为购买成功, 可以发货了, 购买过的商品再次购买也会返回成功        

            ShopData tempData;
            tempData = new ShopData();

            //从商品字典中取出购买的物品数据
            foreach (KeyValuePair<string, ShopData> st in LDataShopManager.Instance.baseDataList)
            {
                if (st.Value.productId == productId)
                {
                    tempData = st.Value;
                }
            }

            // Gold is granted and saved only when the matched product is consumable.
            if (tempData.productId != string.Empty && tempData.isConsumable == true)
            {
                Debug.Log("444444444444444444444444444444444444444");
                GameMgr.gameMgr.m_playerInfo.AddGold(tempData.gold);
                SaveData.SavePlayerInfo(GameMgr.gameMgr.m_strPlayerUid);
            }
            else
            {

            }
            
        }
    }

    public void AddGoldByProductId(string strProductId)
    {
        // Gold is added once for each matching entry, and the player is not saved here.
        foreach (KeyValuePair<string, ShopData> st in LDataShopManager.Instance.baseDataList)
        {
            if (st.Value.productId == strProductId)
            {
                GameMgr.gameMgr.m_playerInfo.AddGold(st.Value.gold);
                GameMgr.gameMgr.RefreshMainView();
            }
        }
    }
}
