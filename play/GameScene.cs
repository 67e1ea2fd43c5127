// Does what the engine does on opening the game's scene: builds the objects that src finds by name
// and leaves GameMgr.Start to the first frame. Settings: GAME_PASSWORD and GAME_NET_PASSWORD (the
// local and network passwords), GAME_SEED (the random seed, default 1).
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public static class GameScene
{
    /// <summary>
    /// The steps run in order: reset the frame runner, seed Unity's random, and register the device
    /// activity so AndroidJavaObject calls on its class get answers. Only then are the camera, the
    /// canvas tree, the event system and GameMgr created, with GameMgr's fields filled in after
    /// AddComponent.
    /// </summary>
    public static GameMgr Build()
    {
        FrameRunner.Reset();
        // GAME_SEED must be an integer, or int.Parse throws before anything is built.
        UnityEngine.Random.InitState(int.Parse(Environment.GetEnvironmentVariable("GAME_SEED") ?? "1"));
        UnityPlayerActivity.Install();

        GameObject cameraObj = new GameObject("Camera");
        Camera camera = cameraObj.AddComponent<Camera>();
        cameraObj.AddComponent<CameraScaler>();

        GameObject canvasObj = new GameObject("Canvas", typeof(RectTransform));
        Canvas canvas = canvasObj.AddComponent<Canvas>();
        canvas.worldCamera = camera;
        // The element object holds the map, prop, role and effect layers in that order, with ui as
        // its sibling under the canvas. Its zoom tween runs 1 to 1.1 on x and y over 0.3 s. It is
        // left disabled, so it does not play on Start.
        GameObject element = Child("element", canvasObj);
        LoTweenScale zoom = element.AddComponent<LoTweenScale>();
        zoom.To = new Vector3(1.1f, 1.1f, 1f);
        zoom.duration = 0.3f;
        zoom.enabled = false;
        foreach (string layer in new[] { "map", "prop", "role", "effect" })
        {
            Child(layer, element);
        }
        Child("ui", canvasObj);

        new GameObject("EventSystem", typeof(EventSystem));

        GameObject mgrObj = new GameObject("GameMgr");
        GameObject gesture = Child("gesture", mgrObj);
        gesture.AddComponent<DrawLine>();
        Child("recognizer", gesture).AddComponent<PointCloudGestures>();
        GameMgr mgr = mgrObj.AddComponent<GameMgr>();
        mgr.myCamera = camera;
        mgr.myCanvas = canvas;
        mgr.password = Environment.GetEnvironmentVariable("GAME_PASSWORD") ?? "local-password";
        mgr.netPassword = Environment.GetEnvironmentVariable("GAME_NET_PASSWORD") ?? "net-password";
        mgr.m_nNetOnLine = 0;
        mgrObj.AddComponent<AutoSave>();
        return mgr;
    }

    /// <summary>
    /// A RectTransform is used so each child sits in the canvas layout.
    /// </summary>
    private static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name, typeof(RectTransform));
        child.transform.SetParent(parent.transform);
        return child;
    }
}
