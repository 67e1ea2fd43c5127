/*
 * Runs a stone-giant boss in one of two modes picked by GameMgr.gameMgr.m_nBossType, advanced by
 * an outside per-frame call to UpdateTime once Appear's entrance tween has finished. In the
 * ping-pong mode a BossBull spawns every third second; rising bulls that travel too high hurt the
 * role, while falling ones that come back low hurt the boss. In the gestures mode the boss drifts
 * in y over time, CreateGestures fills free slots with gesture tiles and RemoveGestures clears
 * matching ones. Reaching m_nMaxCount hits fires the die callback, and running out of lives fires
 * the role-die callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StoneGiantBoss : MonoBehaviour
{
	private LoTweenPosition m_tweenPos;

	private bool m_bIsCanMove;

	private SpriteAnimation m_anima;

	private float m_fTotalTime;

	private float m_fMoveStartY;

	private GameObject m_stoneGiantGesturesObj;

	private int m_nTotalCount;

	private List<Transform> m_tranList = new List<Transform>();

	private float offsetY;

	private Action<bool> m_actDieCallBack;

	private Action m_actRoleDieCallBack;

	private int m_nTotalGesturesCount;

	private Transform m_hp;

	private List<StoneGiantGestures> m_gestureslist = new List<StoneGiantGestures>();

	private int m_nCreateCount = 5;

	/// <summary>
	/// Serves both as the cap on gestures ever created and as the hit count that kills the boss;
	/// with 10, each hit takes 0.1 off the health bar width.
	/// </summary>
	private int m_nMaxCount = 10;

	private float m_fCreateTime;

	private List<BossBull> m_bossBullList = new List<BossBull>();

	private bool tempCreate = true;

	private bool m_bIsLoadIconing;

	private float m_fSecondTime;

	private int m_nSecondCount;

	private float m_fMaxTime = 15f;

	/// <summary>
	/// Distance added to the boss's y in gestures mode over m_fMaxTime seconds: 595 / 15 ≈ 39.7
	/// units per second.
	/// </summary>
	private float m_fMoveDistance = 595f;

	private void Awake()
	{
		// Expects a fixed child layout: child 0 holds the animation, child 1 holds the gesture
		// slots, and the first child of child 2 is the health bar, scaled on x.
		this.m_anima = base.transform.GetChild(0).GetComponent<SpriteAnimation>();
		this.m_tweenPos = base.gameObject.GetComponent<LoTweenPosition>();
		Transform child = base.transform.GetChild(1);
		for (int i = 0; i < child.childCount; i++)
		{
			this.m_tranList.Add(child.GetChild(i));
		}
		this.m_hp = base.transform.GetChild(2).GetChild(0);
	}

	public void UpdateTime()
	{
		if (!this.m_bIsCanMove)
		{
			return;
		}
		if (GameMgr.gameMgr.m_nBossType == BossType.nStonePingPong)
		{
			this.m_fSecondTime += Time.deltaTime;
			if (this.m_fSecondTime >= 1f)
			{
				this.m_fSecondTime = 0f;
				this.m_nSecondCount++;
				// Counts whole seconds, so a bull spawns at seconds 3, 6, 9 and so on.
				if (this.m_nSecondCount % 3 == 0)
				{
					this.tempCreate = false;
					PropData dataByKey = LDataPropManager.Instance.GetDataByKey("21");
					GameMgr.loadMgr.LoadPropAsync(dataByKey.prefabRes, delegate(GameObject obj)
					{
						this.m_bossBullList.Add(Utils.NewObject(obj, base.transform, 0f).GetComponent<BossBull>());
					});
				}
			}
			foreach (BossBull bull in this.m_bossBullList)
			{
				// A rising bull above y 1000 costs the role: the shield absorbs it, otherwise a
				// life is taken with a revive, and on the last life the bull explodes before the
				// role-die callback runs.
				if (bull.IsUpMove && bull.transform.localPosition.y > 1000f)
				{
					if (GameMgr.roleMgr.IsShield)
					{
						GameMgr.roleMgr.IsShield = false;
						bull.BombEffect(null);
						this.m_bossBullList.Remove(bull);
						// Removing from the list while foreach enumerates it would throw on the
						// next step, so the loop exits right after each Remove.
						break;
					}
					if (GameMgr.roleMgr.Life <= 1)
					{
						bull.BombEffect(delegate
						{
							this.m_actRoleDieCallBack();
						});
						continue;
					}
					GameMgr.roleMgr.Life--;
					GameMgr.gameMgr.RoleRevive();
					continue;
				}
				// A falling bull below y 200 hits the boss; for example, the 4th hit with
				// m_nMaxCount 10 leaves the bar at 1 - 0.4 = 0.6 width.
				if (!bull.IsUpMove && bull.transform.localPosition.y < 200f)
				{
					bull.BombEffect(null);
					this.m_bossBullList.Remove(bull);
					this.m_nTotalGesturesCount++;
					float fHurtRate = (float)this.m_nTotalGesturesCount / this.m_nMaxCount;
					this.m_hp.localScale = new Vector3(1f - fHurtRate, 1f, 1f);
					if (this.m_nTotalGesturesCount == this.m_nMaxCount)
					{
						GameMgr.effectMgr.CreateBossDieEffect(base.transform, delegate
						{
							this.m_actDieCallBack(true);
						}, 6);
					}
					break;
				}
			}
		}
		else
		{
			this.m_fTotalTime += Time.deltaTime;
			// The offset grows linearly with elapsed time; after 6 s it is 595 * 6 / 15 = 238.
			float fMoveY = this.m_fMoveDistance * this.m_fTotalTime / this.m_fMaxTime;
			// Reaching y 25 hurts the role; in the shield case the start is also pushed back 20,
			// so the boss retreats.
			if (base.transform.localPosition.y >= 25f)
			{
				if (GameMgr.roleMgr.IsShield)
				{
					GameMgr.roleMgr.IsShield = false;
					this.m_fMoveStartY -= 20f;
				}
				else if (GameMgr.roleMgr.Life > 1)
				{
					GameMgr.roleMgr.Life--;
					GameMgr.gameMgr.RoleRevive();
				}
				else
				{
					UnityEngine.Debug.Log("游戏over");
					this.m_bIsCanMove = false;
					if (this.m_actRoleDieCallBack != null)
					{
						this.m_actRoleDieCallBack();
					}
				}
			}
			base.transform.localPosition = new Vector3(0f, this.m_fMoveStartY + fMoveY, 0f);
			this.offsetY = 0f;
			if (this.m_gestureslist.Count < 5)
			{
				this.m_fCreateTime += Time.deltaTime;
				if (this.m_fCreateTime >= 2f)
				{
					this.m_fCreateTime = 0f;
					base.StartCoroutine(this.CreateGestures());
				}
			}
		}
	}

	public void Appear()
	{
		base.transform.localPosition = new Vector3(base.transform.localPosition.x, this.m_tweenPos.From.y);
		this.m_tweenPos.Play();
		this.m_anima.Play(10f, -1f, -1, null);
		this.m_bossBullList.Clear();
		this.m_tweenPos.onFinished = delegate()
		{
			this.m_bIsCanMove = true;
			if (GameMgr.gameMgr.m_nBossType == BossType.nStoneGesures)
			{
				GameMgr.loadMgr.LoadBossGestures("stoneGiantGestures", delegate(GameObject obj)
				{
					this.m_stoneGiantGesturesObj = obj;
					this.m_nCreateCount = 5;
					// Skips the boss if it was destroyed while the prefab loaded; Unity's
					// overloaded == makes a destroyed object compare equal to null.
					if (this != null)
					{
						base.StartCoroutine(this.CreateGestures());
					}
				});
				this.m_fMoveStartY = this.m_tweenPos.To.y;
			}
		};
	}

	private Transform GetGesturesParent()
	{
		for (int i = 0; i < this.m_tranList.Count; i++)
		{
			if (this.m_tranList[i].childCount == 0)
			{
				return this.m_tranList[i];
			}
		}
		return null;
	}

	public IEnumerator CreateGestures()
	{
		if (this.m_stoneGiantGesturesObj == null)
		{
			yield break;
		}
		if (this.m_nTotalCount >= this.m_nMaxCount)
		{
			yield break;
		}
		if (this.m_bIsLoadIconing)
		{
			UnityEngine.Debug.LogError("已经有在加载的了");
			yield break;
		}
		this.m_bIsLoadIconing = true;
		GesturesData data;
		// Rerolls until fewer than three live gestures share the id, so at most three tiles show
		// the same gesture.
		do
		{
			data = Utils.GetRandomGesturesData();
		}
		while (this.CheckIsMulti(data));
		yield return base.StartCoroutine(GameMgr.loadMgr.LoadBossGesturesIcon(data.resName, delegate(Sprite sp)
		{
			this.m_bIsLoadIconing = false;
			UnityEngine.Debug.LogError("创建ID = " + data.id);
			UnityEngine.Debug.LogError(this);
			if (this != null)
			{
				StoneGiantGestures gestures = Utils.NewObject(this.m_stoneGiantGesturesObj, this.GetGesturesParent(), 0f).GetComponent<StoneGiantGestures>();
				gestures.SetGesturesInfo(data.id, sp);
				this.m_gestureslist.Add(gestures);
				this.m_nCreateCount--;
				this.m_nTotalCount++;
				// Creation chains itself until the batch count reaches zero; Appear's batch of 5
				// creates five tiles one after another.
				if (this.m_nCreateCount > 0)
				{
					base.StartCoroutine(this.CreateGestures());
				}
			}
		}));
		yield break;
	}

	public void RemoveGestures(int nid)
	{
		List<StoneGiantGestures> list = new List<StoneGiantGestures>();
		for (int i = 0; i < this.m_gestureslist.Count; i++)
		{
			if (this.m_gestureslist[i].Id == nid)
			{
				list.Add(this.m_gestureslist[i]);
			}
		}
		foreach (StoneGiantGestures stoneGiantGestures in list)
		{
			this.m_nTotalGesturesCount++;
			this.m_nCreateCount++;
			stoneGiantGestures.ShowBombEffect(delegate
			{
			});
			this.m_gestureslist.Remove(stoneGiantGestures);
		}
		GameMgr.soundMgr.PlaySound(SoundType.strRemoveGestures);
		// Each removed tile pushes the boss back 10 units, so clearing three matching tiles moves
		// it 30.
		this.m_fMoveStartY -= list.Count * 10;
		// m_bIsCanMove is cleared before the death effect, so a later removal cannot trigger the
		// death a second time.
		if (this.m_bIsCanMove && this.m_nTotalGesturesCount >= this.m_nMaxCount && this.m_actDieCallBack != null)
		{
			GameMgr.soundMgr.PlaySound(SoundType.strStoneGiantBossDie);
			this.m_bIsCanMove = false;
			GameMgr.effectMgr.CreateBossDieEffect(base.transform, delegate
			{
				this.m_actDieCallBack(true);
			}, 6);
		}
		if (this.m_nTotalGesturesCount > 0)
		{
			float fHurtRate = (float)this.m_nTotalGesturesCount / this.m_nMaxCount;
			UnityEngine.Debug.Log("m_nMaxCount = " + this.m_nMaxCount);
			UnityEngine.Debug.Log("m_nTotalGesturesCount = " + this.m_nTotalGesturesCount);
			UnityEngine.Debug.Log("x = " + fHurtRate);
			this.m_hp.localScale = new Vector3(1f - fHurtRate, 1f, 1f);
		}
		else
		{
			this.m_hp.localScale = new Vector3(1f, 1f, 1f);
		}
	}

	private bool CheckIsMulti(GesturesData data)
	{
		int nSameCount = 0;
		for (int i = 0; i < this.m_gestureslist.Count; i++)
		{
			if (this.m_gestureslist[i].Id == data.id)
			{
				nSameCount++;
			}
		}
		return nSameCount > 2;
	}

	public void SetDieCallBack(Action<bool> call)
	{
		this.m_actDieCallBack = call;
	}

	public void SetRoleDieCallBack(Action call)
	{
		this.m_actRoleDieCallBack = call;
	}

	public void PauseBossMove()
	{
		for (int i = 0; i < this.m_bossBullList.Count; i++)
		{
			this.m_bossBullList[i].PauseMove(GameMgr.gameMgr.m_bIsGamePause);
		}
	}
}
