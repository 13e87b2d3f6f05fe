using System;

public class ToolManager
{
    public static int FloatToInt_ByUp(float value)
    {
        return (int)Math.Ceiling(value);
    }

    /// <summary>
    /// True with a chance of percent in 100.
    /// </summary>
    public static bool Lottery(int percent)
    {
        return UnityEngine.Random.Range(0, 100) < percent;
    }
}
