// Stand-in for the Unity engine's SystemInfo: the device id comes from the setting GAME_DEVICE_ID.
using System;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get { return Environment.GetEnvironmentVariable("GAME_DEVICE_ID") ?? "device-0001"; }
        }
    }
}
