/*
 * Runs the tentacle boss. After Appear's entrance tween finishes, UpdateTime, called from outside
 * each frame, spawns a gesture every third second, parented to GameMgr.roleTrans; on a draw below
 * 90 a prop is created first. RemoveGestures counts cleared gestures and starts the death effect
 * and die callback at m_nMaxGesturesCount, while Hurt is a second path that halves and then
 * empties the health bar. m_bIsMoving doubles as the stopped flag: it is true during the entrance
 * and after death, and it blocks UpdateTime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TentacleBoss : MonoBehaviour
{
	private LoTweenPosition m_tweenPos;

	private bool m_bIsMoving = true;

	private List<TentacleBossGestures> m_gesturesList = new List<TentacleBossGestures>();

	private SpriteAnimation m_anima;

	private Action<bool> m_actDieCallBack;

	private Action m_actRoleDieCallBack;

	private GameObject m_tentacleGesturesObj;

	private Transform m_hp;

	private int m_nCreateGesturesCount = 1;

	/// <summary>
	/// Number of cleared gestures needed to kill the boss through RemoveGestures.
	/// </summary>
	private int m_nMaxGesturesCount = 50;

	private bool m_bIsLoadIconing;

	private float m_fTotalTime;

	private int m_nTotalS;

	private int m_nTotalCreateGesturesCount;

	private int m_nTotalGesturesCount;

	private int m_nTotalRemoveGesturesCount;

	private int m_nTotalHurtCount;

	private float m_fTotalS;

	private void Awake()
	{
		this.m_anima = base.transform.GetChild(0).GetComponent<SpriteAnimation>();
		this.m_tweenPos = base.gameObject.GetComponent<LoTweenPosition>();
		this.m_hp = base.transform.GetChild(1).GetChild(0);
	}

	public void UpdateTime()
	{
		if (this.m_bIsMoving)
		{
			return;
		}
		this.m_fTotalTime += Time.deltaTime;
		if (this.m_fTotalTime >= 1f)
		{
			this.m_fTotalTime = 0f;
			this.m_nTotalS++;
			if (this.m_nTotalS % 3 == 0)
			{
				base.StartCoroutine(this.CreateGestures());
			}
		}
	}

	public void Appear()
	{
		base.transform.localPosition = new Vector3(base.transform.localPosition.x, this.m_tweenPos.From.y);
		this.m_tweenPos.Play();
		this.m_anima.Play(10f, -1f, -1, null);
		this.m_hp.localScale = new Vector3(1f, 1f, 1f);
		this.m_nTotalHurtCount = 0;
		this.m_nTotalRemoveGesturesCount = 0;
		this.m_tweenPos.onFinished = delegate()
		{
			this.m_bIsMoving = false;
			GameMgr.loadMgr.LoadBossGestures("tentacleGetures", delegate(GameObject obj)
			{
				this.m_tentacleGesturesObj = obj;
				if (this != null)
				{
					base.StartCoroutine(this.CreateGestures());
				}
			});
		};
	}

	public IEnumerator CreateGestures()
	{
		// When GetRandom(0, 100) draws below 90, prop 15 is also created before the gesture.
		if (Utils.GetRandom(0, 100) < 90)
		{
			UnityEngine.Debug.Log("创建子弹。。。。。。。。。");
			GameMgr.propMgr.CreatePropByPropId(15, -1, 0, null);
		}
		GesturesData data = Utils.GetRandomGesturesData();
		yield return base.StartCoroutine(GameMgr.loadMgr.LoadBossGesturesIcon(data.resName, delegate(Sprite sp)
		{
			GameMgr.soundMgr.PlaySound(SoundType.strShowTentacleBossGestures);
			this.m_bIsLoadIconing = false;
			UnityEngine.Debug.Log("创建ID = " + data.id);
			// Gestures are parented to the role's transform rather than this boss, so they live
			// outside its hierarchy.
			TentacleBossGestures gestures = Utils.NewObject(this.m_tentacleGesturesObj, GameMgr.roleTrans, -1000f).GetComponent<TentacleBossGestures>();
			gestures.SetGesturesInfo(data.id, sp);
			this.m_gesturesList.Add(gestures);
		}));
		yield break;
	}

	public void RemoveGestures(int nid, TentacleBossGestures gestures = null)
	{
		List<TentacleBossGestures> list = new List<TentacleBossGestures>();
		// Passing a specific tile removes only that instance; otherwise every live tile with the
		// id is cleared.
		if (gestures != null)
		{
			list.Add(gestures);
		}
		else
		{
			for (int i = 0; i < this.m_gesturesList.Count; i++)
			{
				if (this.m_gesturesList[i].Id == nid)
				{
					list.Add(this.m_gesturesList[i]);
				}
			}
		}
		// Iterates a separate list so m_gesturesList can be modified inside the loop.
		foreach (TentacleBossGestures tentacleBossGestures in list)
		{
			this.m_nTotalRemoveGesturesCount++;
			tentacleBossGestures.ShowBombEffect(delegate
			{
			});
			this.m_gesturesList.Remove(tentacleBossGestures);
		}
		GameMgr.soundMgr.PlaySound(SoundType.strRemoveGestures);
		// Setting m_bIsMoving first stops further spawns and keeps a later removal from firing the
		// death twice.
		if (!this.m_bIsMoving && this.m_nTotalRemoveGesturesCount >= this.m_nMaxGesturesCount && this.m_actDieCallBack != null)
		{
			GameMgr.soundMgr.PlaySound(SoundType.strTentacleBossDie);
			this.m_bIsMoving = true;
			GameMgr.effectMgr.CreateBossDieEffect(base.transform, delegate
			{
				this.m_actDieCallBack(true);
			}, 6);
		}
	}

	public void RemoveAllGestures()
	{
		// Copies the list first so entries can be removed while iterating; tiles are destroyed
		// outright, with no bomb effect.
		List<TentacleBossGestures> list = new List<TentacleBossGestures>();
		for (int i = 0; i < this.m_gesturesList.Count; i++)
		{
			list.Add(this.m_gesturesList[i]);
		}
		foreach (TentacleBossGestures tentacleBossGestures in list)
		{
			UnityEngine.Object.Destroy(tentacleBossGestures.gameObject);
			this.m_gesturesList.Remove(tentacleBossGestures);
		}
	}

	public void SetDieCallBack(Action<bool> call)
	{
		this.m_actDieCallBack = call;
	}

	public void SetRoleDieCallBack(Action call)
	{
		this.m_actRoleDieCallBack = call;
	}

	public void TimeTaskCallBack()
	{
		this.m_nTotalCreateGesturesCount = Utils.GetRandom(0, 3);
	}

	public void PauseBossMove()
	{
		for (int i = 0; i < this.m_gesturesList.Count; i++)
		{
			this.m_gesturesList[i].PauseMove(GameMgr.gameMgr.m_bIsGamePause);
		}
	}

	public void Hurt()
	{
		this.m_nTotalHurtCount++;
		// The first hit sets the bar to half width, and any later hit sets it to zero.
		if (this.m_nTotalHurtCount == 1)
		{
			this.m_hp.localScale = new Vector3(0.5f, 1f, 1f);
		}
		else
		{
			this.m_hp.localScale = new Vector3(0f, 1f, 1f);
		}
		GameMgr.effectMgr.CreateBossDieEffect(base.transform, delegate
		{
			// Only an effect whose completion sees exactly two hits invokes the die callback;
			// after a first hit the effect plays without ending the fight.
			if (this.m_nTotalHurtCount == 2)
			{
				this.m_actDieCallBack(true);
			}
		}, 10);
	}
}
