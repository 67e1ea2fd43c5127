/*
 * A tentacle gesture that starts at a random y below the role, in lane 0 or lane 4 of
 * PropBase.horizontalPos. It then tweens up 800 units at a time and switches to the opposite lane
 * on each leg, stopping once the game is over.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TentacleBossGestures : GesturesBase
{
	private SpriteAnimation m_anima;

	private LoTweenPosition m_tweenPos;

	private int m_nSrack;

	private bool m_bIsLeft;

	private void Awake()
	{
		this.m_icon = base.transform.GetChild(1).GetComponent<Image>();
		this.m_icon.gameObject.SetActive(false);
		this.m_anima = base.transform.GetChild(0).GetComponent<SpriteAnimation>();
		this.m_tweenPos = base.gameObject.GetComponent<LoTweenPosition>();
		this.m_anima.Play(10f, -1f, -1, null);
		float y = Utils.GetRandom(-500, -688);
		this.m_nSrack = Utils.GetRandom(0, 5);
		// Rolls above 2 start in lane 0 and the rest in lane 4; Move then immediately flips to the
		// other lane.
		if (this.m_nSrack > 2)
		{
			this.m_nSrack = 0;
		}
		else
		{
			this.m_nSrack = 4;
		}
		float x = PropBase.horizontalPos[this.m_nSrack];
		base.transform.localPosition = new Vector3(x, y);
		// Each leg lasts this randomly drawn duration and is chained through MoveFinished.
		this.m_tweenPos.duration = Utils.GetRandom(3, 5);
		this.m_tweenPos.onFinished = this.MoveFinished;
		this.Move();
	}

	private void Move()
	{
		if (GameMgr.gameMgr.m_bIsGameOver)
		{
			return;
		}
		if (this.m_nSrack == 0)
		{
			this.m_nSrack = 4;
		}
		else if (this.m_nSrack == 4)
		{
			this.m_nSrack = 0;
		}
		float x = PropBase.horizontalPos[this.m_nSrack];
		this.m_tweenPos.From = base.transform.localPosition;
		this.m_tweenPos.To = new Vector3(x, base.transform.localPosition.y + 800f);
		this.m_tweenPos.Play();
	}

	private void MoveFinished()
	{
		this.Move();
	}

	public override void ShowBombEffect(Action callBack)
	{
		this.m_anima.Stop();
		this.HideIcon();
		base.ShowBombEffect(callBack);
	}

	public void PauseMove(bool bIsPause)
	{
		this.m_tweenPos.pause = bIsPause;
	}
}
