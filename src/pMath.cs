/*
 * Static shaping helpers built on Mathf.
 */
using UnityEngine;
public class pMath
{
    public static float Bell(float x)
    {
        // Peaks at 1 for x = 0.5 and falls to 0 at x = 0 and x = 1. For example, x = 0.25 gives
        // 0.5. Outside 0 to 1, SmoothStep clamps the result to 0.
        return Mathf.SmoothStep(0, 1, 1 - Mathf.Abs(x - 0.5f) / 0.5f);
    }
    public static float Lerp(float xFrom, float xTo, float x, float yFrom, float yTo)
    {
        return Mathf.Lerp(yFrom, yTo, Mathf.Clamp01((x - xFrom) / (xTo - xFrom)));
    }
    public static float Square(float x)
    {
        // Square wave with period 1: 2.3 gives 0, 2.7 gives 1, and -0.3 (fractional part 0.7)
        // gives 1.
        return ((x - Mathf.FloorToInt(x)) < 0.5f) ? 0 : 1;
    }
}
