/*
 * Builds the scrolling map from three prefab layers and drives them through their MapMove
 * components. Awake loads the background, middle and front layers asynchronously. The middle layer
 * moves at half the front layer's speed and boost, and only the front layer carries the
 * key-position and sprint-end callbacks. Later calls retune speeds and boost durations, or swap
 * the layer sprites for the current map id.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapManager : MonoBehaviour
{
	private GameObject m_mapBackGround;
	private GameObject m_mapFront;
	private GameObject m_mapMiddle;

	/// <summary>
	/// Null until their prefabs finish loading; UpdateTime and StopSprint check for this, but the
	/// other methods use these without checks and so assume loading is done.
	/// </summary>
	private MapMove m_moveMiddle;
	public MapMove m_moveFront;

	//地图keyPos回调
	private System.Action m_callBack;


	private void Awake()
	{
		InfoData data = GameMgr.infoData;
		//先加载地图的背景
		GameMgr.loadMgr.LoadMapAsync("map_background", obj =>
		{
			// The background is stretched to the screen height while keeping its width.
			m_mapBackGround = Utils.NewObject(obj, GameMgr.mapTrans);
			RectTransform rect = m_mapBackGround.transform.GetComponent<RectTransform>();
			rect.sizeDelta = new Vector2(rect.sizeDelta.x, Screen.height);
		});

		GameMgr.loadMgr.LoadMapAsync("map_middle", obj =>
		{
			m_mapMiddle = Utils.NewObject(obj, GameMgr.mapTrans);
			m_moveMiddle = m_mapMiddle.GetComponent<MapMove>();
			m_moveMiddle.SetMapMoveInfo(data.moveSpeed * 0.5f, data.addMoveDuringTime, data.addMoveMaxDuringTime, data.addMoveSpeed * 0.5f);
		});

		GameMgr.loadMgr.LoadMapAsync("map_front", obj =>
		{
			m_mapFront = Utils.NewObject(obj, GameMgr.mapTrans);
			m_moveFront = m_mapFront.GetComponent<MapMove>();
			m_moveFront.SetMapMoveInfo(data.moveSpeed, data.addMoveDuringTime, data.addMoveMaxDuringTime, data.addMoveSpeed);
			// m_callBack is read when this load finishes, so a callback set through
			// SetMapKeyPosCallBack after that point never reaches the front layer.
			m_moveFront.SetKeyPosCallBack(m_callBack);
		});
	}

	public void UpdateTime()
	{
		if (m_moveMiddle != null)
		{
			m_moveMiddle.UpdateTime();
		}

		if (m_moveFront != null)
		{
			m_moveFront.UpdateTime();
		}
	}

	public float GetCurPositionY()
    {
		return m_moveFront.GetCurPositionY();
	}

	public void SetMapKeyPosCallBack(System.Action callBack)
    {
		m_callBack = callBack;
	}

	//外部调用开始冲刺
	public void StartSprint()
	{
		GameMgr.soundMgr.PlayNewSound(SoundType.strPropRoleSprint);
		// The front layer's boost ends with SprintEnd, which clears the role's sprint flag, while
		// the middle layer gets no end callback.
		m_moveFront.AddSpeed(SprintEnd);
		m_moveMiddle.AddSpeed(null);
	}

	//外部调用停止冲刺
	public void StopSprint()
	{
		
		// Only the front layer is checked, and the middle layer is assumed to be loaded whenever
		// the front one is.
		if (m_moveFront != null)
		{
			m_moveFront.StopAddSpeed();
			m_moveMiddle.StopAddSpeed();
		}
	}

	/*-----------------------------------------------根据角色技能等级改变地图加速持续时间-------------------------------------*/
    public void SetAddSpeedDuringTime()
    {
		int addSpeedTime = GameMgr.roleSkillMgr.GetAddSpeedDuringTimeRate();
		InfoData data = GameMgr.infoData;
		// The skill rate adds twice its value to the maximum boost duration; for example, a base
		// of 10 and a rate of 3 give 16 for both layers.
		m_moveMiddle.SetMapMoveInfo(data.moveSpeed * 0.5f, data.addMoveDuringTime, data.addMoveMaxDuringTime + addSpeedTime * 2, data.addMoveSpeed * 0.5f);
		m_moveFront.SetMapMoveInfo(data.moveSpeed, data.addMoveDuringTime, data.addMoveMaxDuringTime + addSpeedTime * 2, data.addMoveSpeed);

		// Normal mode sets front to moveSpeed and middle to half of it; any other mode doubles
		// both, so moveSpeed 4 gives 4 and 2 in normal mode versus 8 and 4 otherwise.
		if (GameMgr.gameMgr.m_nCurGameModel == BattleModel.nNormal)
        {
			m_moveFront.SetMapMoveSpeed(GameMgr.infoData.moveSpeed);
			m_moveMiddle.SetMapMoveSpeed(GameMgr.infoData.moveSpeed * 0.5f);
		}
        else
        {
			m_moveFront.SetMapMoveSpeed(GameMgr.infoData.moveSpeed * 2);
			m_moveMiddle.SetMapMoveSpeed(GameMgr.infoData.moveSpeed);
		}
	}

    public void SetStartAddSpeedDuringTime(float time)
    {
		// A zero or negative time leaves both layers' durations untouched.
		if (time > 0)
		{
			m_moveMiddle.StartGameAddMoveMaxDuringTime(time);
			m_moveFront.StartGameAddMoveMaxDuringTime(time);
		}
	}

	//设置冲刺结束的回调
	private void SprintEnd()
	{
		GameMgr.roleMgr.IsSprint = false;
	}

	//地图切换前进后退 重置成初始的地图状态
	public void ResetMapSprites(System.Action callBack = null)
    {
		Debug.Log("开始加载地图.....");
		MapData tempData = LDataMapManager.Instance.GetDataByKey(GameMgr.gameMgr.m_nCurMapId.ToString());
		// The three loads complete independently, and the callback is called only from the
		// middle-layer load, so it may run before the background or front sprite is set.
		GameMgr.loadMgr.LoadMapResAsync(tempData.background, sp=>
		{
			Image image = m_mapBackGround.transform.GetChild(0).gameObject.GetComponent<Image>();
			image.overrideSprite = sp;
			RectTransform rect = image.transform.GetComponent<RectTransform>();
			rect.sizeDelta = Utils.GetSizeDelta();
			Debug.Log("tempData.background = "+tempData.background);
		});

		GameMgr.loadMgr.LoadMapResAsync(tempData.front, sp =>
		{
			m_moveFront.ResetMapSprite(sp);
			Debug.Log("tempData.front = " + tempData.front);
		});

		GameMgr.loadMgr.LoadMapResAsync(tempData.middle, sp =>
		{
			Debug.Log("tempData.middle = " + tempData.middle);
			m_moveMiddle.ResetMapSprite(sp, true);
			if(callBack != null)
            {
				callBack();
            }
		});

	}

	//重置地图状态
	public void ResetData()
	{
		m_moveFront.ResetData();
		m_moveMiddle.ResetData();
	}

	//地图速率增加
	public void AddMapMoveRate()
    {
		Debug.Log("地图加速了..");
		// Each call adds 0.2 to both layers' rate, so three calls add 0.6.
		m_moveFront.addSpeedRate += 0.2f;
		m_moveMiddle.addSpeedRate += 0.2f;
	}

	//设置地图初始速率
	public void SetMoveInitSpeed()
    {
		if (GameMgr.gameMgr.m_nCurGameModel == BattleModel.nNormal)
		{
			m_moveFront.SetMapMoveSpeed(GameMgr.infoData.moveSpeed);
			m_moveMiddle.SetMapMoveSpeed(GameMgr.infoData.moveSpeed * 0.5f);
		}
		else
		{
			m_moveFront.SetMapMoveSpeed(GameMgr.infoData.moveSpeed * 2);
			m_moveMiddle.SetMapMoveSpeed(GameMgr.infoData.moveSpeed);
		}
	}

}
