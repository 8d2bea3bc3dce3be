/*
 * Coroutine tweens. Each one yields once per frame and passes callback a value interpolated from
 * startValue to endValue by elapsed time, then ends with one call carrying exactly endValue.
 */
using System;
using System.Collections;
using UnityEngine;
public class pTween
{
    public static IEnumerator To(float duration, float startValue, float endValue, Action<float> callback)
    {
        float start = Time.time;
        float end = start + duration;
        float durationInv = 1f / duration;
        // t * durationInv - startMulDurationInv equals (t - start) / duration, the fraction of
        // time elapsed, which is 0 on the first frame.
        float startMulDurationInv = start / duration;
        // With a duration of 0, the loop body never runs and only endValue is delivered.
        for (float t = Time.time; t < end; t = Time.time)
        {
            callback(Mathf.Lerp(startValue, endValue, t * durationInv - startMulDurationInv));
            yield return 0;
        }
        callback(endValue);
    }
    public static IEnumerator RealtimeTo(float duration, float startValue, float endValue, Action<float> callback)
    {
        // Uses realtimeSinceStartup, so this tween runs on unscaled time and Time.timeScale does
        // not affect it.
        float start = Time.realtimeSinceStartup;
        float end = start + duration;
        float durationInv = 1f / duration;
        float startMulDurationInv = start / duration;
        for (float t = Time.realtimeSinceStartup; t < end; t = Time.realtimeSinceStartup)
        {
            callback(Mathf.Lerp(startValue, endValue, t * durationInv - startMulDurationInv));
            yield return 0;
        }
        callback(endValue);
    }
    public static IEnumerator To(float duration, Action<float> callback)
    {
        return To(duration, 0, 1, callback);
    }
}
