/*
 * Scrolls a stack of three background pages upward each time its owner calls UpdateTime, moving
 * whichever page has scrolled past into the slot below the last one. A small state machine run by
 * AddSpeed, HandlerAddSpeed and StopAddSpeed adds a temporary boost. The boost ramps up linearly,
 * holds for a number of counted seconds, then ramps down and fires an optional callback.
 * Accumulated travel fires a separate key-position callback every 720 units. SetMapMoveInfo stores
 * the hold time that is restored when a boost ends with a callback, so it should run before boosts
 * are used.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class MapMove : MonoBehaviour 
{

    private float m_fMoveSpeed = 200f;          //移动速度
    private Transform upBg;                     //底部移动的背景
    private Transform downBg;                   //上层背景
    /// <summary>
    /// Height of one background page; pages sit at multiples of this below the container's origin.
    /// </summary>
    private float changePosY = -1920f;          //位置变化 
    /// <summary>
    /// Multiplier for the next recycled page's y: page n is placed at n * changePosY, so the first
    /// recycle puts a page at -5760.
    /// </summary>
    private int m_nCurPageIndex = 3;
    /// <summary>
    /// Number of recycles done plus one; sets both the next scroll threshold and which child,
    /// (count - 1) % 3, is moved next.
    /// </summary>
    private int m_nCurMoveMapCount = 1;


    public float m_fAddMoveDuringTime = 1f;                 //加速度持续时间
    public float m_fAddMoveMaxDuringTime = 3f;              //加速度最大持续时间
    public float m_fMaxAddMoveSpeedY = -40f;                //加速度最大值
    private float m_fTotalTimes = 0;                        //当前总的持续时间   
    /// <summary>
    /// Time spent at full boost since the last counted second; HandlerAddSpeed resets it to 0 each
    /// time it passes 1.
    /// </summary>
    private float m_fMaxTotalTimes = 0;                     //记录每一秒
    /// <summary>
    /// Whole seconds counted at full boost, compared against m_fAddMoveMaxDuringTime to end the
    /// hold.
    /// </summary>
    private float m_fAddMoveCurDuringTime = 0;              //当前持续时间
    /// <summary>
    /// Stored as the negative of the extra distance per frame: UpdateTime subtracts it, so the
    /// default maximum of -40 adds 40 units per frame at full boost.
    /// </summary>
    private float m_fAddMoveSpeedY = 0;                     //当前的速度



    private MapMoveState state;             //状态
    private Action m_keyPosCallBack;                    //达到关键通知(地图普通模式)
    private float m_fTotalKeyPosY = 0;                  //地图移动的总位移(地图普通模式)

    private Action m_AddSpeedCallBack;                 //加速处理回调
    private float m_fAddSpeedRate = 1f;                 //加速比率
    /// <summary>
    /// Hold time saved by SetMapMoveInfo and written back when a boost ends with a callback,
    /// undoing any StartGameAddMoveMaxDuringTime override.
    /// </summary>
    private float m_fLastAddMoveMaxDuringTime;





    private float m_fStartGameAddMoveMaxDuringTime;     //开始游戏的加速度

	// Use this for initialization
	void Start () {
        downBg = this.transform.GetChild(0);
        upBg = this.transform.GetChild(1);
	}

    /// <summary>
    /// Advances the map by one frame; no Update method drives it, so the owner must call it every
    /// frame. The boost is stepped first so this frame's distance already uses it. The base part
    /// scales with deltaTime but the boost part does not: at speed 200, rate 1 and a 0.016 s frame
    /// the move is 3.2, and 43.2 with a full -40 boost.
    /// </summary>
    public void UpdateTime()
    {
        HandlerAddSpeed();
        float speed = m_fMoveSpeed * m_fAddSpeedRate * Time.deltaTime - m_fAddMoveSpeedY;


        //游戏普通模式总位移
        m_fTotalKeyPosY += speed;
        // When total travel reaches 720 the callback fires and the total restarts at zero,
        // dropping any overshoot; with no callback set the total keeps growing and is not reset.
        if(m_fTotalKeyPosY >= 720f)
        {
            if(m_keyPosCallBack != null)
            {
                m_keyPosCallBack();
                m_fTotalKeyPosY = 0;
            }
        }
        // Lerp with t = 1 returns the target itself, so this simply adds speed to y; the
        // two-argument Vector3 sets z to 0.
        this.transform.localPosition = Vector3.Lerp(this.transform.localPosition, new Vector3(this.transform.localPosition.x,this.transform.localPosition.y + speed), 1f);
        ChangeMapBgPosition();
    }

    /// <summary>
    /// Moves at most one page per call: once y - 200 exceeds count * 1920 in size, child (count -
    /// 1) % 3 goes below the others. Example: at count 1, child 0 moves to -5760 once y passes
    /// 2120; at count 2, child 1 moves to -7680 once y passes 4040. Needs at least three children.
    /// </summary>
    private void ChangeMapBgPosition()
    {
        if(Mathf.Abs(m_nCurMoveMapCount * changePosY) < Mathf.Abs(this.transform.localPosition.y - 200 ))
        {
            Transform curMap = transform.GetChild((m_nCurMoveMapCount -1)% 3);
            curMap.localPosition = new Vector3(curMap.localPosition.x, m_nCurPageIndex * changePosY); 
            m_nCurMoveMapCount ++;
            m_nCurPageIndex ++;
        }
    }

    /// <summary>
    /// Starts a boost from zero and stores its callback. A call while ramping up or holding is
    /// ignored, but a call while ramping down restarts the boost.
    /// </summary>
    public void AddSpeed(Action call = null)
    {
        if(state == MapMoveState.AddSpeeding)
        {
            return;
        }
        m_fAddMoveCurDuringTime = 0;
        m_fAddMoveSpeedY = 0;
        m_fTotalTimes = 0;
        m_fMaxTotalTimes = 0;
        state = MapMoveState.AddSpeeding;
        m_AddSpeedCallBack = call;
    }

    /// <summary>
    /// Ends a boost at once without firing its callback or restoring the saved hold time.
    /// </summary>
    public void StopAddSpeed()
    {
        state = MapMoveState.None;
        m_fAddMoveSpeedY = 0;
    }

    /// <summary>
    /// Steps the boost once per UpdateTime through ramp up, hold and ramp down; in None it leaves
    /// the boost untouched.
    /// </summary>
    private void HandlerAddSpeed()
    {
        switch(state)
        {
            case MapMoveState.None:
                break;
            case MapMoveState.AddSpeeding:
                // During ramp up the boost grows linearly to m_fMaxAddMoveSpeedY over
                // m_fAddMoveDuringTime seconds; that duration is a divisor, so it must be nonzero.
                m_fTotalTimes += Time.deltaTime;
                m_fAddMoveSpeedY = m_fMaxAddMoveSpeedY / m_fAddMoveDuringTime * m_fTotalTimes;
                // At full boost a second is counted each time the hold timer passes 1. When the
                // count reaches the limit, ramp down starts from the full duration, mirroring ramp
                // up. With duration 1 and limit 3 this gives about 1 s up, 3 s held and 1 s down.
                // A limit of zero or less ends the hold on its first frame.
                if(m_fTotalTimes >= m_fAddMoveDuringTime)
                {
                    m_fAddMoveSpeedY = m_fMaxAddMoveSpeedY;
                    m_fMaxTotalTimes += Time.deltaTime;
                    if(m_fMaxTotalTimes > 1)
                    {
                        m_fMaxTotalTimes = 0;
                        m_fAddMoveCurDuringTime ++;
                    }
                    if(m_fAddMoveCurDuringTime >= m_fAddMoveMaxDuringTime)
                    {
                        m_fTotalTimes = m_fAddMoveDuringTime;
                        state = MapMoveState.SubSpeeding;
                    }
                }
                break;
            case MapMoveState.SubSpeeding:
                m_fTotalTimes -= Time.deltaTime;
                m_fAddMoveSpeedY = m_fMaxAddMoveSpeedY / m_fAddMoveDuringTime * m_fTotalTimes;
                // At the end of ramp down the boost is cleared and the state returns to None. Only
                // when a callback was given is the hold time restored before the callback runs.
                // The callback stays stored until the next AddSpeed.
                if(m_fTotalTimes <= 0)
                {
                    m_fAddMoveSpeedY = 0;
                    state = MapMoveState.None;
                    if (m_AddSpeedCallBack != null)
                    {
                        m_fAddMoveMaxDuringTime = m_fLastAddMoveMaxDuringTime;
                        m_AddSpeedCallBack();
                    }
                }
                break;
        }
    }

    public float GetCurPositionY()
    {
        return this.transform.localPosition.y;
    }

    public void SetKeyPosCallBack(Action callBack)
    {
        m_keyPosCallBack = callBack;
    }

    /// <summary>
    /// Sets the same sprite on each of the first three children and on the first child of each, so
    /// every one of them needs an Image. With isSetNativeSize each Image is also resized to the
    /// sprite.
    /// </summary>
    public void ResetMapSprite(Sprite sp, bool isSetNativeSize = false)
    {
        for (int i = 0; i < 3; i++)
        {
            this.transform.GetChild(i).gameObject.GetComponent<Image>().overrideSprite = sp;
            this.transform.GetChild(i).GetChild(0).gameObject.GetComponent<Image>().overrideSprite = sp;
            if(isSetNativeSize)
            {
                this.transform.GetChild(i).gameObject.GetComponent<Image>().SetNativeSize();
                this.transform.GetChild(i).transform.GetChild(0).gameObject.GetComponent<Image>().SetNativeSize();
            }
        }
    }

    public void SetMapMoveInfo(float fMoveSpeed,float fAddMoveDuringTime,float fAddMoveMaxDuringTime,float fMaxAddMoveSpeedY)
    {
        m_fMoveSpeed = fMoveSpeed;
        m_fAddMoveDuringTime = fAddMoveDuringTime;
        m_fAddMoveMaxDuringTime = fAddMoveMaxDuringTime;
        // The stored hold time is two less than the value passed in: 5 becomes 3 counted seconds.
        m_fAddMoveMaxDuringTime -= 2;
        m_fMaxAddMoveSpeedY = fMaxAddMoveSpeedY;

        m_fLastAddMoveMaxDuringTime = m_fAddMoveMaxDuringTime;
    }

    public void SetMapMoveSpeed(float fMoveSpeed)
    {
        m_fMoveSpeed = fMoveSpeed;
    }

    /// <summary>
    /// Clears travel toward the next key callback and resets the boost rate to 1; the boost state
    /// and page layout are left as they are.
    /// </summary>
    public void ResetData()
    {
        m_fTotalKeyPosY = 0;
        m_fAddSpeedRate = 1f;
    }

    /// <summary>
    /// Clamped from above at 2.2 only; lower values, including zero or negative ones, are kept as
    /// set.
    /// </summary>
    public float addSpeedRate
    {
        get
        {
            return m_fAddSpeedRate;
        }
        set
        {
            m_fAddSpeedRate = value;
            if(m_fAddSpeedRate >= 2.2f)
            {
                m_fAddSpeedRate = 2.2f;
            }
        }
    }

    /// <summary>
    /// Overrides the hold time, also minus two, without updating the saved value, so a boost that
    /// later ends with a callback restores SetMapMoveInfo's value.
    /// </summary>
    public void StartGameAddMoveMaxDuringTime(float fTime)
    {
        fTime -= 2;
        m_fAddMoveMaxDuringTime = fTime;
    }
}
