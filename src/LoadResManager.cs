/*
 * Loads prefabs and sprites from Resources by folder and name and caches each result by name, so
 * later requests skip the load. LoadAsync and LoadImageAsync do the work, and the wrappers only
 * pick a folder. Some wrappers start the coroutine themselves; others return an IEnumerator that
 * yields on it, so the caller can wait until loading completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;

public class LoadResManager : MonoBehaviour
{
	/// <summary>
	/// Both caches are keyed by asset name alone, so two folders holding the same name share one
	/// entry, and whichever loads first wins.
	/// </summary>
	private Dictionary<string, GameObject> m_objDic = new Dictionary<string, GameObject>();
	private Dictionary<string, Sprite> m_imageDic = new Dictionary<string, Sprite>();

	private string m_strPropPath = "games/Prefabs/prop/";
	private string m_strMapPath = "games/Prefabs/map/";
	private string m_strRolePath = "games/Prefabs/role/";
	private string m_strEffectPath = "games/Prefabs/effect/";
	private string m_strBossPath = "games/Prefabs/boss/";

	private string m_strMapResPath = "games/Sprites/map/";
	private string m_strBossGesturesResPath = "games/Sprites/boss/sign/";

	private string m_strUIResPath = "uiPanles/uiPrefabs/";
	private string m_strUISpritePath = "uiPanles/uiSprites/";

	public IEnumerator LoadAsync(string strPath, string strName, Action<GameObject> callBack)
	{
		GameObject obj;
		// On a cache hit the callback runs before the first yield, so it has already run by the
		// time StartCoroutine returns.
		if (m_objDic.TryGetValue(strName, out obj))
		{
			callBack(obj);
			yield break;
		}

		ResourceRequest res = Resources.LoadAsync(strPath + strName);
		yield return res;
		if (res != null)
		{
			// A missing asset, or one of another type, gives null, which is then cached and handed
			// to later requests as well.
			GameObject obj1  = res.asset as GameObject;
			// Two overlapping loads of one name both miss the cache; this check keeps the second
			// from throwing on a duplicate key, while both callers still get a result.
			if (!m_objDic.ContainsKey(strName))
			{
				m_objDic.Add(strName, obj1);
			}
			callBack(obj1);
		}
	}

	public IEnumerator LoadImageAsync(string strPath, string strName, Action<Sprite> callBack)
	{
		Sprite obj;
		if (m_imageDic.TryGetValue(strName, out obj))
		{
			callBack(obj);
			yield break;
		}

		ResourceRequest res = Resources.LoadAsync(strPath + strName, typeof(Sprite));
		yield return res;
		if (res != null)
		{
			Sprite sp = res.asset as Sprite;
			if (!m_imageDic.ContainsKey(strName))
			{
				m_imageDic.Add(strName, sp);
			}

			callBack(sp);
		}
	}

	public void LoadPropAsync(string strName, Action<GameObject> callBack)
	{
		StartCoroutine(LoadAsync(m_strPropPath, strName, callBack));
	}

	public void LoadMapAsync(string strName, Action<GameObject> callBack)
	{
		StartCoroutine(LoadAsync(m_strMapPath, strName, callBack));
	}

	public void LoadRoleAsync(string strName, Action<GameObject> callBack)
    {
		StartCoroutine(LoadAsync(m_strRolePath, strName, callBack));
    }

	public void LoadMapResAsync(string strName, Action<Sprite> callBack)
	{
		StartCoroutine(LoadImageAsync(m_strMapResPath, strName, callBack));
	}

	public IEnumerator LoadEffectAsync(string strName, Action<GameObject> callBack)
	{
		yield return StartCoroutine(LoadAsync(m_strEffectPath, strName, callBack));
	}

	public IEnumerator LoadUIAsync(string strName, Action<GameObject> callBack)
	{
		yield return StartCoroutine(LoadAsync(m_strUIResPath, strName, callBack));
	}

	public void LoadBossAsync(string strName, Action<GameObject> callBack)
	{
		StartCoroutine(LoadAsync(m_strBossPath, strName, callBack));
	}

	public IEnumerator LoadBossGesturesIcon(string strName, Action<Sprite> callBack)
	{
		yield return StartCoroutine(LoadImageAsync(m_strBossGesturesResPath, strName, callBack));
	}

	/// <summary>
	/// Loads from the boss prefab folder, the same one LoadBossAsync uses.
	/// </summary>
	public void LoadBossGestures(string strName, Action<GameObject> callBack)
	{
		StartCoroutine(LoadAsync(m_strBossPath, strName, callBack));
	}

	public IEnumerator LoadUISpriteAsync(string strName, Action<Sprite> callBack)
	{
		yield return StartCoroutine(LoadImageAsync(m_strUISpritePath, strName, callBack));
	}
}
