using UnityEngine;

/// <summary>
/// A shared array of three colors: white, then two blacks.
/// </summary>
public static class PromptColor
{
    public static Color[] Colors = new Color[]
    {
        new Color(1,1,1),
        new Color(0,0,0),
        new Color(0,0,0)
    };
}
