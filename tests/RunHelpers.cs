using System.Collections.Generic;
using UnityEngine;

/// <summary>What a player looks at and does during a run: the props coming up, and the finger that steers the role.</summary>
public static class RunHelpers
{
    public static List<PropBase> Props(System.Func<PropData, bool> which)
    {
        List<PropBase> props = new List<PropBase>();
        Transform front = GameMgr.mapMgr.m_moveFront.transform;
        for (int i = 3; i < front.childCount; i++)
        {
            PropBase prop = front.GetChild(i).GetComponent<PropBase>();
            if (prop != null && which(prop.GetPropData()))
            {
                props.Add(prop);
            }
        }
        return props;
    }

    /// <summary>The nearest prop of that kind still below the role, or null.</summary>
    public static PropBase Coming(System.Func<PropData, bool> which)
    {
        PropBase nearest = null;
        foreach (PropBase prop in Props(which))
        {
            float y = prop.transform.position.y;
            if (y < 250f && (nearest == null || y > nearest.transform.position.y))
            {
                nearest = prop;
            }
        }
        return nearest;
    }

    public static float RoleX
    {
        get { return GameMgr.roleMgr.GetRolePos().x; }
    }

    /// <summary>Drags the finger sideways until the role stands at x.</summary>
    public static void SteerTo(GameHarness game, float x)
    {
        float finger = 540f;
        game.Run("press 540 900");
        FrameRunner.Step();
        for (int i = 0; i < 120 && Mathf.Abs(RoleX - x) > 1f; i++)
        {
            finger += (x - RoleX) / 5f;
            game.Run("move " + finger + " 900");
            FrameRunner.Step();
        }
        game.Run("release");
        FrameRunner.Step();
    }

    /// <summary>Starts a run from the main menu.</summary>
    public static void StartRun(GameHarness game)
    {
        game.Click("Main", "btn_start");
        game.Wait(1f);
    }

    public static bool IsHazard(PropData data)
    {
        return !data.isCanCollect && data.propId != 20;
    }

    /// <summary>Waits for the next prop of that kind, goes to its lane just before it arrives and back to the middle after.</summary>
    public static bool Meet(GameHarness game, System.Func<PropData, bool> which, System.Func<bool> met, float maxSeconds = 30f)
    {
        PropBase prop = null;
        if (!game.WaitFor(() => (prop = Coming(which)) != null, maxSeconds) || !game.WaitFor(() => prop == null || prop.transform.position.y > 100f, 15f))
        {
            return false;
        }
        SteerTo(game, prop.transform.localPosition.x);
        bool done = game.WaitFor(met, 5f);
        SteerTo(game, 0f);
        return done;
    }
}
