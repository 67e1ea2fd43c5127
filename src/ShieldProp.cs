using UnityEngine;

/// <summary>
/// 护盾
/// </summary>
public class ShieldProp : PropBase
{  
    // Use this for initialization
    void Start()
    {

    }
}
