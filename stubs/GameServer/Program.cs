// Starts the game server stand-in on localhost:3000. Settings: GAME_NET_PASSWORD (the game's net
// password, default net-password) and GAME_ADS_TYPE (the ad type it hands out, default unityAds).
using System;
using System.Threading;

public static class Program
{
    public static void Main()
    {
        GameServer server = new GameServer(Environment.GetEnvironmentVariable("GAME_NET_PASSWORD") ?? "net-password",
            Environment.GetEnvironmentVariable("GAME_ADS_TYPE") ?? "unityAds");
        server.Start();
        Console.WriteLine("Game server stand-in on http://localhost:3000/");
        Thread.Sleep(Timeout.Infinite);
    }
}
