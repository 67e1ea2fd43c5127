/*
 * Places its child transforms around a ring seen in perspective and turns the ring with horizontal
 * mouse drags. The float line is the ring position: setting it moves every child by its offset
 * from line, scales it by depth and reorders the siblings. Update changes line during a drag and,
 * on release, lerps to a whole-number target, after which SetLine calls the rotation-end callback.
 * The static isRotation and tempValue are shared by every instance.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class CircleList : MonoBehaviour
{

    /// <summary>
    /// Filled in sibling order by RefreshShow and never reordered, so index i stays ring slot i
    /// even after SortChild moves siblings.
    /// </summary>
    private Transform[] allTrans;

    /// <summary>
    /// 旋转结束的回调函数   I ：当前角色的ID
    /// </summary>
    private System.Action<int> m_rotationEndCallBack;

    private int itemCount;
    public float minSize = 0.6f;

    /// <summary>
    /// 最靠近中心的英雄位置,取值范围是0－count-1
    /// </summary>
    public int startIndex;

    /// <summary>
    /// the radius of cicle  圆的半径
    /// </summary>
    public float radius = 360;
    public float multy = 0.5f;

    /// <summary>
    /// 齿轮持续时间
    /// </summary>
    public float duration = 0.2f;

    /// <summary>
    /// 记录上一个线
    /// </summary>
    public float lastLine;

    private float half;
    private float quarter;


    public float _line;

    public static bool isRotation;

    public static bool isInView;


    private void Awake()
    {
        RefreshShow();
    }


    /// <summary>
    /// Must run again whenever children are added or removed, because itemCount, half, quarter and
    /// allTrans are all fixed here.
    /// </summary>
    public void RefreshShow()
    {
        itemCount = transform.childCount;
        startIndex = Mathf.Clamp(startIndex, 0, itemCount - 1);
        half = itemCount * 0.5f;
        quarter = itemCount * 0.25f;
        allTrans = new Transform[itemCount];
        for (int i = 0; i < itemCount; i++)
        {
            allTrans[i] = transform.GetChild(i);
        }

        line = startIndex;
        lastLine = line;
    }


    void SetTransform(float value, float target, Transform tran)
    {
        target = target % itemCount;
        if (target < 0)
        {
            target += itemCount;
        }

        float current = value - target;
        if (current < 0) current += itemCount;
        float count = (float)current / quarter;
        current = current % half;
        current = current / quarter * 1.5708f;
        current = Mathf.Sin(current) * radius;
        if (count > 2) current = -current;

        float y = Mathf.Pow(radius * radius - current * current, 0.5f);

        if (count < 1 || count > 3)
        {
            y = -y;
        }

        tran.localPosition = new Vector3(current, y * multy);

        tran.localScale = new Vector3(0.8f, 0.8f) * (1 - (y * multy / radius) );

        SortChild();
    }




    /// <summary>
    /// Insertion-sorts the items by local y, highest first, then sets sibling indices in that
    /// order, so the lowest item, at the front of the ring, is drawn last and on top; items with
    /// equal y keep index order.
    /// </summary>
    private void SortChild()
    {
        System.Collections.Generic.List<ItemStr> allTransY = new System.Collections.Generic.List<ItemStr>();
        allTransY.Add(new ItemStr(0, allTrans[0].localPosition.y));
        for (int i = 1; i < itemCount; i++)
        {
            bool isInsert = false;
            for (int j = 0; j < allTransY.Count; j++)
            {
                if (allTrans[i].localPosition.y > allTransY[j].pos)
                {
                    isInsert = true;
                    allTransY.Insert(j, new ItemStr(i, allTrans[i].localPosition.y));
                    break;
                }
            }

            if (!isInsert) allTransY.Add(new ItemStr(i, allTrans[i].localPosition.y));
        }

        for (int i = 0; i < itemCount; i++)
        {
            allTrans[allTransY[i].index].SetSiblingIndex(i);
        }

    }



    private struct ItemStr
    {
        public int index;
        public float pos;

        public ItemStr(int inde, float po)
        {
            index = inde;
            pos = po;
        }
    }

    public float line
    {
        get
        {
            return _line;
        }
        set
        {
            _line = value;

            for (int i = 0; i < itemCount; i++)
            {
                SetTransform(i, _line, allTrans[i]);
            }
        }
    }


    private float start;
    private float changeTimer;
    private float targetValue;
    private float startValue;


    private void Update()
    {
        if(!GameMgr.uiMgr.IsInMainView())
        {
            return;
        }

        // A press on a UI element that has a selected object returns before a drag can start; this
        // check runs only on Android, iPhone and the Windows editor.
        if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
        {
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
                {
                    if (EventSystem.current.currentSelectedGameObject ==  null)
                    {
                        
                    }
                    else
                    {
                        return;
                    }
                   

                    Debug.Log(EventSystem.current.currentSelectedGameObject);
                }
            }
            else if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                if (EventSystem.current.IsPointerOverGameObject())
                {
                    if (EventSystem.current.currentSelectedGameObject == null)
                    {
                        
                    }
                    else
                    {
                        return;
                    }
                    //点击在UI上
                    Debug.Log(EventSystem.current.currentSelectedGameObject);
                }
                else
                    Debug.Log("当前没有触摸在UI上");
            }


            
        }

        if (Input.GetMouseButtonDown(0))
        {
            isRotation = true;
            start = Input.mousePosition.x;
            changeTimer = 0;
            lastLine = (int)line;
        }

        if (Input.GetMouseButton(0))
        {
            if (!isRotation)
            {
                return;
            }

            float delt = Input.mousePosition.x - start;

            // Dragging right lowers line; with 8 items (quarter 2) and radius 360, a 60-pixel move
            // in one frame changes line by 60·0.3·2/360 = 0.1.
            line -= delt * 0.3f * quarter / radius;
            // A frame that moves more than 20 pixels sets the rounding bias, 0.8 for leftward and
            // −0.2 for rightward; the bias is static and stays set for later drags until
            // ClearTempValue.
            if (System.Math.Abs((int)delt) > 20)
            {
               
                Debug.Log("开始旋转了................");

                if (delt < 0)
                {
                    tempValue = 0.8f;
                }
                else
                {
                    tempValue = -0.2f;
                }
            }

            start = Input.mousePosition.x;

        }

        if (Input.GetMouseButtonUp(0))
        {
            if (!isRotation) return;
            changeTimer = Time.deltaTime;
            SetValue(Mathf.Floor(line + tempValue), line);

            isRotation = false;

            //播放音效
            if(lastLine != line)
            {
                // Compares line at release with the truncated value saved on press, so even a
                // small fractional drag plays the sound.
                GameMgr.soundMgr.PlaySound(SoundType.strChooseRole);
            }
        }

        if (changeTimer > 0)
        {
            // With duration 0.2 the snap takes about 0.2 seconds; Lerp clamps at 1, and SetLine
            // then puts line exactly on the target.
            changeTimer += Time.deltaTime / duration;
            line = Mathf.Lerp(startValue, targetValue, changeTimer);
            if (changeTimer >= 1)
            {
                SetLine(targetValue);

                changeTimer = 0;
            }
        }

    }

    /// <summary>
    /// 临时值   
    /// </summary>
    public static float tempValue = 0;

    public void SetValue(float value, float start)
    {
        targetValue = value;
        startValue = start;
    }

    public static void ClearTempValue()
    {
        tempValue = 0;
    }

    /// <summary>
    /// line is never wrapped, so after turning past either end the callback can get a negative
    /// value or one of at least itemCount.
    /// </summary>
    public void SetLine(float value)
    {

        line = value;

        if(m_rotationEndCallBack != null)
        {
            m_rotationEndCallBack((int)line);
        }

        
    }

    /// <summary>
    /// 设置旋转完成的回调函数
    /// </summary>
    /// <param name="call"></param>
    public void SetRotationEndCallBack(System.Action<int> call)
    {
        m_rotationEndCallBack = call;
    }
}
