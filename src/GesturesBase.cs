/*
 * Base for a gesture marker showing an icon and an id. SetGesturesInfo sets both, and
 * ShowBombEffect plays a one-shot explosion on it, then removes the marker and reports back.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class GesturesBase : MonoBehaviour
{
    /// <summary>
    /// Not assigned here, so a subclass must set it before SetGesturesInfo or HideIcon run.
    /// </summary>
    protected Image m_icon;
    /// <summary>
    /// Stays -1 until SetGesturesInfo is called.
    /// </summary>
    protected int m_nId = -1;                // 手势Id

    public void SetGesturesInfo(int id, Sprite icon)
    {
        m_nId = id;
        m_icon.overrideSprite = icon;
    }

    public int Id
    {
        get { return m_nId; }
    }

    protected void HideIcon()
    {
        m_icon.gameObject.SetActive(false);
    }

    /// <summary>
    /// 显示爆炸
    /// </summary>
    public virtual void ShowBombEffect(Action callBack)
    {
        // The load runs as a coroutine on this object. If the effect fails to load, nothing is
        // spawned and callBack is never invoked.
        StartCoroutine(GameMgr.loadMgr.LoadEffectAsync("bombEffect1", (bombObj) =>
        {
            if (bombObj != null)
            {
                GameObject obj = Utils.NewObject(bombObj, transform);
                SpriteAnimation anima = obj.GetComponent<SpriteAnimation>();
                // Plays at speed 10 with a count of 1. On completion, this marker is destroyed and
                // then callBack, which must not be null, is called.
                anima.Play(10.0f, -1, 1, () =>
                {
                    Destroy(gameObject);
                    callBack();
                });
            }
        }));
    }
}
