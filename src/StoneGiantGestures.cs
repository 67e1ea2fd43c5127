/*
 * Stone giant gesture tile; its icon Image comes from child 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoneGiantGestures : GesturesBase
{
	private void Awake()
	{
		this.m_icon = base.transform.GetChild(1).GetComponent<Image>();
	}

	private void Update()
	{
	}
}
