/*
 * Moves the player character between five lanes along curved paths. RoleJumpTop shifts the lane
 * index one step left or right and builds a Bezier path toward the new lane; at the edges it
 * clamps the index and raises an auto-fit flag instead. Tuning values come from SetRoleMoveInfo,
 * and trigger contacts are forwarded through actTriggerCallBack.
 */
using UnityEngine;
using LoGameFrame;
using System;

public class RoleMove : MonoBehaviour
{
    /// <summary>
    /// Lane x positions for the character, spaced 143.2 apart and narrower than the prop lane
    /// table.
    /// </summary>
    public static float[] horizontalPos = {
        -286.4f,    
        -143.2f,     
        0f,
        143.2f,
        286.4f
    };

    private int curRoadIndex = 2;
    private bool isAutoFitLeft;
    private bool m_isAutoFitRight;
    private Vector3[] array = new Vector3[0];
    private int curPathIndex = 0;
    private bool m_isCanDrop = true;
    public bool isDroping=true;
    public Camera m_uiCamera;
    public Canvas m_uiCanvas;

    private Vector2 m_v2StartTouchPos;
    private bool m_bIsPress;
    private float m_fOffsetY = 130f;
    private float m_fFitOffsetY = 50;

    public float m_fDropSpeed = 500;

    public int m_nCollectPathCount = 20;
    public int m_nFitCollectPathCount = 15;


    public Action<GameObject> actTriggerCallBack;

    public Action actSprint;


    private bool m_bIsCanMove = true;

    void Update()
    {
    }

    public void RoleJumpTop(bool ifLeft)
    {
        isDroping = false;
        isAutoFitLeft = false;
        m_isAutoFitRight = false;
        if (ifLeft)
        {
            // At lane 0 a left jump stays at 0, sets the left auto-fit flag and builds no path;
            // the right edge at lane 4 works the same way.
            curRoadIndex = curRoadIndex - 1;
            if (curRoadIndex < 0)
            {
                curRoadIndex = 0;
                isAutoFitLeft = true;                
                return;
            }
        }
        else
        {
            curRoadIndex = curRoadIndex + 1;
            if (curRoadIndex > 4)
            {
                curRoadIndex = 4;
                m_isAutoFitRight = true;
                return;
            }            
        }
        CollectMovePathByIndex(m_fOffsetY, m_nCollectPathCount);
    }

    /// <summary>
    /// 收集移动路径
    /// </summary>
    /// <param name="offsetY">每次移动时，y轴偏移量</param>
    /// <param name="nCollectPosCount">移动分步的次数</param>
    public void CollectMovePathByIndex(float offsetY, int nCollectPosCount)
    {
        float indexPosX = horizontalPos[curRoadIndex];
        float indexPosY = transform.localPosition.y + offsetY;

        // The control point sits halfway across in x, at the target height. For example, from (0,
        // 100) to lane 3 with an offset of 130, the end point is (143.2, 230) and the control
        // point is (71.6, 230).
        Vector3 indexHelper = new Vector3((transform.localPosition.x + indexPosX) * 0.5f, indexPosY, 0);
        array = BezierUtils.GetBezierList(transform.localPosition, indexHelper, new Vector3(indexPosX, indexPosY, 0), nCollectPosCount);

        // A new path restarts from its first point and re-enables dropping.
        curPathIndex = 0;
        m_isCanDrop = true;
    }    

    public void AutoFit()
    {

    }

    public void SetRoleMoveInfo(float fOffsetY, float fFitOffsetY, float fDropSpeed)
    {
        m_fOffsetY = fOffsetY;
        m_fFitOffsetY = fFitOffsetY;
        m_fDropSpeed = fDropSpeed;
    }

    public bool IsCanDrop
    {
        get { return m_isCanDrop;  }
        set { m_isCanDrop = value; }
    }

    public bool IsCanMove
    {
        get { return m_bIsCanMove; }
        set { m_bIsCanMove = value; }
    }

    public void SetPos(Vector3 pos)
    {
        transform.localPosition = pos;
    }

    private void OnTriggerEnter2D(Collider2D target)
    {
        // Forwards the other collider's GameObject only when a listener is set.
        if(actTriggerCallBack!=null)
        {
            actTriggerCallBack(target.gameObject);
        }
    }
}
