/*
 * Spawns, places, scores and removes the props that scroll with the map's front layer. HandlerProp
 * picks a batch of prop ids, and CreatePropByPropId loads each prefab asynchronously. It places
 * the prop below the visible area, moves it down if it overlaps an existing prop, and then adds it
 * to m_propList. Heights are compared as the prop's local y plus the front layer's local y; 420 is
 * the dodge-reward line and 1200 the removal line.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using LoCore;
using LoGameFrame;
using System.Collections.Generic;

public class PorpManager : MonoBehaviour
{
	private List<PropBase> m_propList = new List<PropBase>();
	public int m_totalPropCount;

	void Start () 
	{
	}

	public void HandlerProp()
	{
		if (GameMgr.gameMgr.m_bIsBossAppear) 
		{
			return;
		}
		// Batch size grows with play time: a duration of 37 gives level 3, and the level is
		// clamped to 1..5 before it bounds the random count.
		int nLevel =   GameMgr.gameMgr.m_nCurGameDuration / 10;
		if (nLevel <= 0) 
		{
			nLevel = 1;
		}
		if (nLevel >= 5) 
		{
			nLevel = 5;
		}
		int nCount = Utils.GetRandom (1 , nLevel);
		List<int> listOldSrack = new List<int> ();
		bool bIsRock = false;
		for (int i = 0; i < nCount; i++) 
		{
			int nPropId = Utils.GetPorpByMapId (GameMgr.gameMgr.m_nCurMapId);
			int nPropSrack = Utils.GetSrack (nPropId);
			// A srack entry with two ";" parts counts as a rock; after the first rock in a batch,
			// later rocks are skipped.
			if (Utils.Split (LDataPropManager.Instance.GetDataByKey (nPropId.ToString ()).srack, ";").Length == 2) 
			{
				if (bIsRock) 
				{
					continue;
				} 
				else 
				{
					bIsRock = true;
				}
			}
			// A prop whose srack already appeared in this batch is skipped, so a batch can create
			// fewer than nCount props.
			if (!Utils.CheckNumIsExist (ref listOldSrack, nPropSrack)) {
				CreatePropByPropId (nPropId, nPropSrack , i);
				listOldSrack.Add (nPropSrack);
			}
		}
	}
		
	public void CreatePropByPropId(int propid , int srack = -1 , int index = 0 , Action<PropBase> callBack = null)
	{
		// On map 6, any prop other than gold, gold box and energy sphere is replaced by gold.
		if (GameMgr.gameMgr.m_nCurMapId == 6) {
			if (propid != PropType.nGold && propid != PropType.nGoldBox && propid != PropType.nEnergySphere) {
				propid = PropType.nGold;
			}
		} else {
		}
		CheckRemoveProp ();
		int tempSrack = 0;
		if (srack == -1) {
			tempSrack = Utils.GetSrack (propid);
		} else {
			tempSrack = srack;
		}
		PropData data = LDataPropManager.Instance.GetDataByKey(propid.ToString());
		// Incremented before the async load so that each prop gets a distinct name suffix,
		// captured by the closure; CheckProp and RemovePorpByName match props by these names.
		int nPropCount = ++m_totalPropCount;
		GameMgr.loadMgr.LoadPropAsync (data.prefabRes, (GameObject obj) => 
		{
			GameObject propObj = Utils.NewObject(obj , GameMgr.mapMgr.m_moveFront.transform , 0);
			propObj.name = propObj.name + "_"+nPropCount.ToString();
			PropBase prop = propObj.GetComponent<PropBase>();
			prop.Init();
			// Places the prop 0.8 screen heights below the front layer's visible origin, plus 150
			// per batch index: with front y -1000, screen height 1000 and index 1, this gives 1000
			// - 800 - 150 = 50.
			float fy = GameMgr.mapMgr.m_moveFront.transform.localPosition.y * -1 - (Screen.height) * 0.8f - index * 150f ;
			prop.InitPorpInfo(data , tempSrack ,  fy);
			if (callBack != null) {
				callBack (prop);
			}
			CheckProp (prop , data , tempSrack , fy);
			m_propList.Add(prop);
		});
	}

	/// <summary>
	/// Compares the new prop's rect with the listed props, skipping any with the same name. On the
	/// first overlap it re-inits the prop 350 lower, and the new position is not checked again.
	/// </summary>
	public bool CheckProp(PropBase prop , PropData data , int srack , float fy)
	{
		float fx = prop.GetCollisionRect ().x;
		float fy1 = prop.GetCollisionRect ().y;
		float fwidth = prop.GetCollisionRect ().width;
		float fheight = prop.GetCollisionRect ().height;
		bool bIsNear = false;
		foreach (PropBase item in m_propList) 
		{
			if (item.gameObject.name != prop.gameObject.name) 
			{
				float ix = item.GetCollisionRect ().x;
				float iy = item.GetCollisionRect ().y;
				float iwidth = item.GetCollisionRect ().width;
				float iheight = item.GetCollisionRect ().height;
				bIsNear = Utils.isCollisionWithRect (fx, fy1, fwidth, fheight, ix, iy, iwidth, iheight);
				if (bIsNear) 
				{
					break;
				}
			}
		}
		if (bIsNear) 
		{
			prop.InitPorpInfo(data , srack ,  fy - 350 );
		}
		return bIsNear;
	}

	public void CheckRemoveProp()
	{
		foreach (PropBase item in m_propList) 
		{
			GameObject temp = item.gameObject;
			if ( (temp.transform.localPosition.y + GameMgr.mapMgr.m_moveFront.transform.localPosition.y) >= 1200) 
			{
				m_propList.Remove (item);
				UnityEngine.Object.Destroy(temp);
				break;
			}
		}
	}

	public void RemovePorpByName(string strObjName)
	{
		foreach (PropBase item in m_propList) 
		{
			GameObject temp = item.gameObject;
			if (temp.name == strObjName) 
			{
				m_propList.Remove (item);
				UnityEngine.Object.Destroy(temp);
				break;
			}
		}
	}

	public void RemoveAllProp()
	{
		// Iterating a copy lets the list shrink during the loop.
		PropBase[] itemList = m_propList.ToArray ();
		for (int i = 0; i < itemList.Length; i++) 
		{
			m_propList.Remove (itemList [i]);
			UnityEngine.Object.Destroy(itemList [i].gameObject);
		}
	}

	public void UpdateTime()
	{
		UpdateTimeTotalGameScore ();
	}

	private void UpdateTimeTotalGameScore()
	{
		foreach (PropBase item in m_propList) 
		{
			if (item.IsScoreEffectTag) {
				if (item.GetPropData ().dodgeScore > 0) {
					GameObject temp = item.gameObject;
					if ((temp.transform.localPosition.y + GameMgr.mapMgr.m_moveFront.transform.localPosition.y) >= 420) {
						// Clearing the flag makes each prop give its dodge score once, on the
						// first update in which it reaches the 420 line.
						item.IsScoreEffectTag = false;
						int nScore = item.GetPropData ().dodgeScore;
						GameMgr.gameMgr.AddScore (nScore);
					}
				}
			}

			if (item.GetPropData ().isBullet) {
				if (item.IsDodgeRewardGoldTag) {
					if ((item.gameObject.transform.localPosition.y + GameMgr.mapMgr.m_moveFront.transform.localPosition.y) >= 420) {
						item.IsDodgeRewardGoldTag = false;
						int nGold = GameMgr.roleSkillMgr.GetDodgeBulletRewardGold ();
						if (nGold > 0) {
							GameMgr.gameMgr.AddGold (nGold);
						}
					}
				}
			}
		}
	}

	public void PausePropMove()
	{
		PropBase[] itemList = m_propList.ToArray ();
		for (int i = 0; i < itemList.Length; i++) 
		{
			itemList [i].PauseMove (GameMgr.gameMgr.m_bIsGamePause);
		}
	}
}
