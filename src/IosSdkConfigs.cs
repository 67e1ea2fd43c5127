/*
 * Holds three static string settings: a game id, a game key and a pay id.
 */
using UnityEngine;

public static class IosSdkConfigs
{
    public static string strGameId = "YOUR_GAME_ID";

    public static string strGameKey = "YOUR_GAME_KEY";

    public static string strPayId = "YOUR_PAY_ID";
}
