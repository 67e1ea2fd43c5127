/*
 * Builds short-lived visual effects on demand: every public method starts a coroutine from
 * GameMgr.loadMgr.LoadEffectAsync with an effect name and does its work in the callback that
 * receives the loaded asset. Nothing is returned, and an effect exists only once that callback has
 * run. Score and gold effects go under GameMgr.effectTrans, the boss warning and map transition
 * under GameMgr.uiTrans, and the rest under a transform the caller supplies. Each effect is either
 * removed by a timer, animation or tween end, or handed to the caller's callback, which then owns
 * it.
 */
using System;
using LoGameFrame;
using UnityEngine;

public class EffectManager : MonoBehaviour
{
    /// <summary>
    /// Only one warning and one callback are tracked at a time; calling CreateBossAppearWarnEffect
    /// again before the timer fires replaces both fields.
    /// </summary>
    private GameObject bossAppearWarn;
    private Action callBack;

    /// <summary>
    /// 创建积分效果
    /// </summary>
    /// <param name="tran">调用此方法对象的位置信息　</param>
    /// <param name="score">应该相加的积分</param>
    public void CreateScoreEffect(Transform tran, int score)
    {
        StartCoroutine(GameMgr.loadMgr.LoadEffectAsync("scoreEffect", (obj) => {
            GameObject go = Utils.NewObject(obj, GameMgr.effectTrans);
            ScoreEffect tempScoreEffect = go.GetComponent<ScoreEffect>();
            // It starts at zero scale, so how it grows into view is left to ScoreEffect.Show; its
            // position is the screen point of the caller's object, used as a local position under
            // effectTrans.
            go.transform.localScale = Vector3.zero;
            go.transform.localPosition = Utils.GetScreenPoint(tran.gameObject);
            tempScoreEffect.Show(score);
        }));
    }

    /// <summary>
    /// 创建金币效果
    /// </summary>
    public void CreateGoldEffect(Vector3 pos, int gold)
    {
        StartCoroutine(GameMgr.loadMgr.LoadEffectAsync("goldEffect", (obj) => {
            GameObject go = Utils.NewObject(obj, GameMgr.effectTrans);
            GoldEffect tempGoldEffect = go.GetComponent<GoldEffect>();
            // pos is applied directly as a local position under effectTrans, without the
            // screen-point conversion the score effect uses.
            go.transform.localPosition = pos;
            tempGoldEffect.Show(gold);
        }));
    }

    /// <summary>
    /// 创建boss 出现前警告特效
    /// </summary>
    public void CreateBossAppearWarnEffect(Action call = null)
    {
        callBack = call;
        StartCoroutine(GameMgr.loadMgr.LoadEffectAsync("bossAppearWarn", (obj) => {
            GameObject go = Utils.NewObject(obj, GameMgr.uiTrans);
            bossAppearWarn = go;
            // The warning lives for 2 seconds; the method is named by string for Invoke, so
            // renaming DestroyBossAppearWarn silently breaks this.
            Invoke("DestroyBossAppearWarn", 2);
        }));
    }

    public void DestroyBossAppearWarn()
    {
        // The callback runs only while a warning object is still held, and it is cleared after
        // running, so each registered callback fires at most once.
        if(bossAppearWarn != null)
        {
            GameObject.Destroy(bossAppearWarn);
            bossAppearWarn = null;
            if(callBack != null)
            {
                callBack();
                callBack = null;
            }
        }
    }

    /// <summary>
    /// 创建角色疾跑特效
    /// </summary>
    public void CreateRoleSprintEffect(Transform tran, Action<GameObject> callBack)
    {
        StartCoroutine(GameMgr.loadMgr.LoadEffectAsync("roleSprintEffect", (obj) => {
            // The created object is passed to callBack and nothing here destroys it, so the caller
            // owns its lifetime.
            GameObject go = Utils.NewObject(obj, tran);
            callBack(go);
        }));
    }

    /// <summary>
    /// 创建boss 来了爆炸特效
    /// </summary>
    public void CreateBossDieEffect(Transform tran, System.Action call = null, int count = 6)
    {
        StartCoroutine(GameMgr.loadMgr.LoadEffectAsync("bombEffect3", (obj) => {
            // With a count of 0 the array is empty, no animation starts, and call never runs.
            GameObject[] objList = new GameObject[count];
            int index = 0;
            for (int i = 0; i < count; i++)
            {
                GameObject go = Utils.NewObject(obj, tran);
                objList[i] = go;
                // Each explosion is placed around tran's own local position: for a position of
                // (100, 50), x is drawn from about -100 to 300 and y from about 250 to 450.
                float x = Utils.GetRandom((int)tran.transform.localPosition.x - 200, (int)tran.transform.localPosition.x + 200);
                float y = Utils.GetRandom((int)tran.transform.localPosition.y + 200, (int)tran.transform.localPosition.y + 400);
                go.transform.localPosition = new Vector3(x, y);
                SpriteAnimation spriteAnimation = go.GetComponent<SpriteAnimation>();
                // Because index is shared, each finished animation destroys the next object in
                // creation order and then advances the count.
                spriteAnimation.Play(10, -1, 1, () => {
                    GameObject.Destroy(objList[index]);
                    index++;
                    // call fires when the last animation ends.
                    if(index == objList.Length && call != null)
                    {
                        call();
                    }
                });
                // Start delays are staggered by half a second per explosion; with the default
                // count of 6, the last one begins 2.5 seconds after the first.
                spriteAnimation.SetDelayTime(i * 0.5f);
            }
        }));
    }

    public void ShowMapChangeEffect()
    {
        StartCoroutine(GameMgr.loadMgr.LoadEffectAsync("changeMapEffect", (obj) => {
            GameObject changeMapEffect = Utils.NewObject(obj, GameMgr.uiTrans);
            // The tween sits on the first child of the loaded effect, and when it finishes the
            // whole effect object is destroyed.
            LoTweenPosition loTweenPosition = changeMapEffect.transform.GetChild(0).GetComponent<LoTweenPosition>();
            loTweenPosition.duration = 0.5f;
            loTweenPosition.Play();
            loTweenPosition.onFinished = () => {
                GameObject.Destroy(changeMapEffect);
                changeMapEffect = null;
            };
        }));
    }

    public void RoleReviveEffect(Transform tran, System.Action call)
    {
        StartCoroutine(GameMgr.loadMgr.LoadEffectAsync("reviveEffect", (obj) => {
            GameObject reviveEffect = Utils.NewObject(obj, tran);
            SpriteAnimation spriteAnimation = reviveEffect.GetComponent<SpriteAnimation>();
            // call is invoked without a null check after the effect is destroyed, so callers must
            // supply one.
            spriteAnimation.Play(10, -1, 1, () => {
                GameObject.Destroy(reviveEffect);
                reviveEffect = null;
                call();
            });
        }));
    }

    public void RoleSprintEffectParticle(Transform ran, Action<GameObject> callBack)
    {
        StartCoroutine(GameMgr.loadMgr.LoadEffectAsync("sprint/sprint", (obj) => {
            GameObject go = Utils.NewObject(obj, ran);
            callBack(go);
        }));
    }

    public void GuideEffect(Transform ran, Action<GameObject> callBack)
    {
        StartCoroutine(GameMgr.loadMgr.LoadEffectAsync("guide", (obj) => {
            GameObject go = Utils.NewObject(obj, ran);
            callBack(go);
        }));
    }

}
