using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 手势画线: while the boss asks for gestures and button 0 is held, the pointer's path is recorded.
/// </summary>
public class DrawLine : MonoBehaviour
{
    private List<Vector3> m_linePoints = new List<Vector3>();

    void Update()
    {
        if (!GameMgr.gameMgr.m_bIsDrawLine)
        {
            return;
        }
        if (Input.GetMouseButtonDown(0))
        {
            m_linePoints.Clear();
        }
        if (Input.GetMouseButton(0))
        {
            m_linePoints.Add(Input.mousePosition);
        }
    }

    public void ClearLine()
    {
        m_linePoints.Clear();
    }
}
