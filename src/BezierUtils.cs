/*
 * Samples a quadratic Bézier curve, (1−t)²·p0 + 2(1−t)t·p1 + t²·p2, at evenly spaced steps of t
 * and returns the points as an array.
 */
using UnityEngine;

public class BezierUtils
{


    //确定二次贝赛尔曲线上的一点 计算公式由迪卡尔坐标系演变而来......
    //t:开始点到目标点的比例（0-1）
    static Vector3 CalculateCubicBezierPoint(float t, Vector3 p0, Vector3 p1, Vector3 p2)
    {

        float u = 1 - t;
        float tt = t * t;
        float uu = u * u;

         Vector3 p = uu * p0;
         p +=  2 * u * t * p1;

         p +=  tt * p2;
        return p;
    }

    /// <summary>
    /// 返回贝塞尔曲线的点集合
    /// </summary>
    /// <param name="startPoint">开始点</param>
    /// <param name="controlPoint">控制点</param>
    /// <param name="endPoint">结束点</param>
    /// <param name="segmentNum">分段数量</param>
    /// <returns></returns>
    public static Vector3[] GetBezierList(Vector3 startPoint, Vector3 controlPoint, Vector3 endPoint, int segmentNum)
    {
        Vector3[] path = new Vector3[segmentNum];

        // t runs from 1/segmentNum up to 1, so the start point is left out and the last element
        // equals endPoint; segmentNum 4 gives t = 0.25, 0.5, 0.75 and 1, and segmentNum 0 gives an
        // empty array.
        for (int i = 1; i <= segmentNum; i++)
        {
            float t = i / (float)segmentNum;
            Vector3 pixel = CalculateCubicBezierPoint(t, startPoint, controlPoint, endPoint);
            path[i - 1] = pixel;
        }

        return path;
    }


}
