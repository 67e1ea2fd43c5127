/*
 * Drives a boss that zigzags between the two outer lanes while climbing, one tween leg at a time.
 * Awake places it at a random lane and height and starts the first leg, and each finished leg
 * starts the next until the game is over. BackMove turns the motion around, and BombEffect stops
 * the boss and plays an explosion before destroying it or handing off to the caller.
 */
using LoGameFrame;
using System;
using UnityEngine;

public class BossBull : MonoBehaviour
{
    private LoTweenPosition m_tweenPos;

    /// <summary>
    /// Vertical distance of each leg; BackMove makes it negative so that later legs descend.
    /// </summary>
    private float m_fMoveOffsetY = 700f;

    private int m_nSrack;

    private bool m_bIsUpMove = true;
    private bool m_bIsBomb;

    private void Awake()
    {
        m_tweenPos = gameObject.GetComponent<LoTweenPosition>();

        float originY = Utils.GetRandom(0, 200);

        m_nSrack = Utils.GetRandom(0, 5);
        float originX = PropBase.horizontalPos[m_nSrack];

        transform.localPosition = new Vector3(originX, originY);

        // The leg duration is drawn once here and reused for every leg.
        m_tweenPos.duration = Utils.GetRandom(1, 3);
        m_tweenPos.onFinished = MoveFinished;

        Move();
    }

    private void Move()
    {
        if (GameMgr.gameMgr.m_bIsGameOver)
        {
            return;
        }

        float tweenX = 0;
        // Lanes above the middle jump to lane 0 and all others to lane 4. For example, starting in
        // lane 3 the bull goes to x -319.2 and 700 higher, then to lane 4, and so on.
        if (m_nSrack > 2)
        {
            m_nSrack = 0;
        }
        else
        {
            m_nSrack = 4;
        }
        tweenX = PropBase.horizontalPos[m_nSrack];
        m_tweenPos.From = transform.localPosition;
        m_tweenPos.To = new Vector3(tweenX, transform.localPosition.y + m_fMoveOffsetY);
        m_tweenPos.Play();
    }

    private void MoveFinished()
    {
        Move();
    }

    public void PauseMove(bool bIsPause)
    {
        m_tweenPos.pause = bIsPause;
    }

    public void BackMove()
    {
        // After Awake's first Move the lane is always 0 or 4, so this swap flips the side.
        if (m_nSrack == 0)
        {
            m_nSrack = 4;
        }
        else if (m_nSrack == 4)
        {
            m_nSrack = 0;
        }
        m_bIsUpMove = false;
        m_fMoveOffsetY = -700f;
        m_tweenPos.PlayReverse(0);
    }

    public bool IsUpMove
    {
        get
        {
            return m_bIsUpMove;
        }        
    }
    
    public void BombEffect(Action callBack = null)
    {
        // Stops a second explosion from starting while the first is loading or playing.
        if(m_bIsBomb)
        {
            return;
        }
        m_tweenPos.pause = true;
        m_bIsBomb = true;       
        StartCoroutine(GameMgr.loadMgr.LoadEffectAsync("bombEffect3", (obj) =>
        {
            GameObject effect = Utils.NewObject(obj, transform, 0);
            SpriteAnimation anima = effect.GetComponent<SpriteAnimation>();
            anima.Play(10f, -1, 1, () =>
            {
                if (callBack != null)
                {
                    callBack();
                }
                else
                {
                    Destroy(gameObject);
                }
            });            
        }));        
    }    
}
