/*
 * A jellyfish prop that bounces back and forth across the five lanes while rising, one tween leg
 * per lane step, until the game is over.
 */
using LoGameFrame;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 水母
/// </summary>
public class JellyFish : PropBase
{
    private LoTweenPosition m_tweenPos;
    private bool m_bIsLeft;
    
    public override void InitPorpInfo(PropData data, int srack, float fOffsetY)
    {
        base.InitPorpInfo(data, srack, fOffsetY);
        m_tweenPos = gameObject.GetComponent<LoTweenPosition>();
        m_tweenPos.onFinished = MoveFinished;
        // Starting right of the middle means it heads left first; otherwise it heads right.
        if(srack > 2)
        {
            m_bIsLeft = true;
        }       
        JellyFishMove();
    }

    private void JellyFishMove()
    {
        if (GameMgr.gameMgr.m_bIsGameOver)
        {
            return;
        }

        // Steps one lane at a time and bounces at the edges. For example, from lane 3 going left
        // it visits 2, 1, 0; then -1 becomes 1 heading right, giving 2, 3, 4; then 5 becomes 3
        // heading left.
        if (m_bIsLeft)
        {
            m_nSrack--;
            if (m_nSrack < 0)
            {
                m_nSrack = 1;
                m_bIsLeft = false;
            }
        }
        else
        {
            m_nSrack++;
            if (m_nSrack > 4)
            {
                m_nSrack = 3;
                m_bIsLeft = true;
            }
        }        
        float tweenX = horizontalPos[m_nSrack];
        m_tweenPos.From = transform.localPosition;
        m_tweenPos.To = new Vector3(tweenX, transform.localPosition.y + 159f);
        m_tweenPos.Play();
    }

    private void MoveFinished()
    {
        JellyFishMove();
    }

    public override void PauseMove(bool bIsPause)
    {
        m_tweenPos.pause = bIsPause;
    }    
}
