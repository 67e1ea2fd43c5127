using UnityEngine;

/// <summary>
/// Entry modes for the selection screen, numbered from 1, so 0 matches neither mode.
/// </summary>
public static  class BattleModel
{

    /// <summary>
    /// 进入选择界面类型 
    /// </summary>
    public static int nNormal = 1;   //普通    


    /// <summary>
    /// 挑战者
    /// </summary>
    public static int nChallenger = 2;   
}
