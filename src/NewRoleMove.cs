/*
 * Moves the player role between five fixed horizontal lanes in response to pointer drags, and
 * reports sprints and collisions through public callbacks. Update reads the pointer in the UI
 * canvas's local space. It turns horizontal drags into RoleJumpTop calls, which tween the role to
 * a lane, and turns downward drags into actSprint. Lane moves run through a LoTweenPosition taken
 * in Start, whose finish handler sets the move flag again. CollectMovePathByIndex separately
 * stores a curved point list toward the current lane's x.
 */
using UnityEngine;
using System;

public class NewRoleMove : MonoBehaviour
{
    private float m_fOffsetY = 130f;    //每次移动的偏移量
    private float m_fFitOffsetY = 50f;   //修正后的偏移量

    private bool isAutoFitLeft = false; //自动矫正 往左
    private bool m_isAutoFitRight = false;  //自动矫正 往右

    private int curPathIndex = 0;                   //当前曲线运动下标
    /// <summary>
    /// Lane index into horizontalPos, kept within 0..4; 2 is the centre lane at x = 0.
    /// </summary>
    private int curRoadIndex = 2;                   //当前隧道下标

    private bool m_isCanDrop = false;
    public bool isDroping = true;
    public Canvas m_uiCanvas;
    private bool m_bIsPress = false;            //是否按下屏幕
    private Vector2 m_v2StartTouchPos;         //按下屏幕的触点

    /// <summary>
    /// Points filled by CollectMovePathByIndex, which also resets curPathIndex to 0.
    /// </summary>
    private Vector3[] array = new Vector3[0];   //辅助曲线运动的点
    private float m_fDropSpeed = 500f;          //下降速度
    private int m_nCollectPathCount = 20;       //收集移动的方块数量
    private int m_nFitCollectPathCount = 15;    //修正收集移动方块的数量 

    private bool m_bIsCanMove = true;           // 是否能移动

    
    public Action actSprint;                    //冲刺
    public Action<PropBase> actTriggerCallBack;  //碰撞回调
    /// <summary>
    /// Lane x positions, 159.6 apart and centred on 0; static, so every instance shares them.
    /// </summary>
    public static float[] horizontalPos = new float[]
    {
        -319.2f,-159.6f,0,159.6f,319.2f
    };

    private LoTweenPosition m_tween;
	// Use this for initialization
	void Start () {
        // Round-trips a value through PlayerPrefs with DES, then logs either the decrypted text or
        // a data-modified message, depending on whether decryption gave null or empty.
        string str = SaveData.EncryptDES("1","CHANGEME");
        PlayerPrefs.SetString("role", str);

        str = PlayerPrefs.GetString("role");
        str = str + "dd";

        str = SaveData.DecryptDES(str, "CHANGEME");
        if(str != null && str != string.Empty)
        {
            Debug.Log(str);
        }else
        {
            Debug.Log("数据被修改了..");
        }

        // The tween must be on this same object; its finish handler sets movement allowed again.
        m_tween = this.gameObject.GetComponent<LoTweenPosition>();
        m_tween.onFinished = MoveFinished;
	}
	
	// Update is called once per frame
	void Update () 
    {
        // No input is read once the game is over.
        if (GameMgr.gameMgr.m_bIsGameOver)
        {
            return;
        }
        if(Input.GetMouseButtonDown(0))
        {
            m_bIsPress = true;
            
            // Records the press point in canvas-local coordinates; drags below are measured from
            // it.
            if(RectTransformUtility.ScreenPointToLocalPointInRectangle(m_uiCanvas.transform as RectTransform, Input.mousePosition, m_uiCanvas.worldCamera, out m_v2StartTouchPos))
            {
                
            }
        }else if(Input.GetMouseButtonUp(0))
        {
            m_bIsPress = false;
        }
        

        if (m_bIsPress)
        { 
            // Read fresh every frame while pressed and compared with the press point.
            Vector2 mousePos;
            
            
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(m_uiCanvas.transform as RectTransform, Input.mousePosition, m_uiCanvas.worldCamera, out mousePos))
            {
                
            }
            //上滑加速
            if (mousePos.y < m_v2StartTouchPos.y && (m_v2StartTouchPos.y - mousePos.y) >= 100 )
            {
                // Reached when the pointer is 100 or more units below the press point. The press
                // point is not moved on this branch, so actSprint fires again every frame the
                // pointer stays there.
                if(actSprint != null)
                {
                    actSprint();
                }
                   
            }else
            {
                // A horizontal drag of 150 or more moves one lane toward the drag, and the press
                // point then moves to the pointer, so each further 150 gives another lane.
                // Example: starting at x 0 and dragging to -320 gives one step at -150 and a
                // second at -300.
                if(Mathf.Abs(mousePos.x - m_v2StartTouchPos.x) >= 150)
                {
                    if (mousePos.x <m_v2StartTouchPos.x)
                    {

                        RoleJumpTop(true);
                    }
                    else
                    {
                        RoleJumpTop(false);
                    }
                    m_v2StartTouchPos = mousePos;
                    
                }
            }
            
        }
	}

    /// <summary>
    /// Shifts the lane index by one and tweens x to that lane while keeping y. Going left from lane
    /// 0 or right from lane 4 leaves the index as it was, plays no tween and marks movement
    /// allowed. Example: left from lane 2 targets x -159.6. m_bIsCanMove is not checked here.
    /// </summary>
    public void RoleJumpTop(bool ifLeft)
    {
        if (ifLeft)
        {
            curRoadIndex--;
            if (curRoadIndex < 0)
            {
                curRoadIndex = 0;
                m_bIsCanMove = true;
                return;
            }

            m_tween.From = this.transform.localPosition;
            m_tween.To = new Vector3(horizontalPos[curRoadIndex], this.transform.localPosition.y);
            m_tween.Play();
        }
        else
        {
            curRoadIndex++;
            if (curRoadIndex > 4)
            {
                curRoadIndex = 4;
                m_bIsCanMove = true;
                return;
            }
            m_tween.From = this.transform.localPosition;
            m_tween.To = new Vector3(horizontalPos[curRoadIndex], this.transform.localPosition.y);
            m_tween.Play();
        }
    }

    private void MoveFinished()
    {
        m_bIsCanMove = true;
    }

    /// <summary>
    /// Builds nCollectPosCount curve points from the current position to the current lane's x at
    /// offsetY higher. The control point lies halfway across in x at the target height. offsetY
    /// comes from the caller, not from m_fOffsetY. Dropping is enabled afterwards.
    /// </summary>
    public void CollectMovePathByIndex(float offsetY,int nCollectPosCount)
    {
        float tPos = horizontalPos[curRoadIndex];
        float tY = this.transform.localPosition.y + offsetY;
        Vector3 p2 = new Vector3((this.transform.localPosition.x + tPos) * 0.5f, tY, 0);
        array = BezierUtils.GetBezierList(this.transform.localPosition, p2, new Vector3(tPos, tY, 0), nCollectPosCount);
        curPathIndex = 0;
        m_isCanDrop = true;
    }

    public void AutoFit()
    {
        
    }

    /// <summary>
    /// Nothing is reported when no callback is set; otherwise only colliders whose object carries a
    /// PropBase are passed on, and any others log an error.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D target)
    {
        if(actTriggerCallBack != null)
        {

            PropBase prop = target.gameObject.GetComponent<PropBase>() ;
            if(prop != null)
            {
                actTriggerCallBack(prop);
            }else
            {
                Debug.LogError("人物碰撞 OnTriggerEnter2D prop = null");
            }
        }
    }

    public void SetRoleMoveInfo(float fOffsetY,float fFitOffsetY,float fDropSpeed)
    {
        m_fOffsetY = fOffsetY;
        m_fFitOffsetY = fFitOffsetY;
        m_fDropSpeed = fDropSpeed;
    }

    public bool IsCanDrop
    {
        set { m_isCanDrop = value; }
        get { return m_isCanDrop; }
    }

    public bool IsCanMove
    {
        set { m_bIsCanMove = value; }
        get { return m_bIsCanMove; }
    }


    /// <summary>
    /// Resets the lane index to the centre whatever x pos has, so the next lane move counts from
    /// lane 2.
    /// </summary>
    public void SetPos(Vector3 pos)
    {
        this.transform.localPosition = pos;
        curRoadIndex = 2;

    }
}
