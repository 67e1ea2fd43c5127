using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 能量球
/// </summary>
public class EnergySphereProp : PropBase
{  
}
