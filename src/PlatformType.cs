/*
 * Platform tag strings; StartView stores one, chosen by the runtime platform.
 */
using UnityEngine;


public static class PlatformType
{
    public static string strIos = "ios";

    public static string strAndroid = "Android";

    public static string strWindows = "Windows";
}
