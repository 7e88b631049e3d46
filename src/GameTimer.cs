using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Game clock: time in seconds and mtime in milliseconds since start, time strings, and named
/// timers that call back on the coroutine engine (starting a timer again under the same name
/// replaces the old one).
/// </summary>
public static class GameTimer
{
    public static float time
    {
        get { return Time.realtimeSinceStartup; }
    }

    public static int mtime
    {
        get { return (int)(Time.realtimeSinceStartup * 1000f); }
    }

    /// <summary>
    /// True while less than span seconds have passed since start.
    /// </summary>
    public static bool Within(float start, float span)
    {
        return time - start < span;
    }

    /// <summary>
    /// Seconds as "hh:mm:ss"; negative counts show as "00:00:00".
    /// </summary>
    public static string GetTimeString(int seconds)
    {
        if (seconds < 0)
            seconds = 0;
        return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
    }

    private static readonly Dictionary<string, int> timers_ = new Dictionary<string, int>();
    private static int serial_;

    /// <summary>
    /// Calls callback(name, EventArgs.Empty) after delay seconds, then every interval seconds while
    /// repeat is set. realTime counts unscaled time instead of game time.
    /// </summary>
    public static void StartTimer(float delay, float interval, bool realTime, bool repeat, string name, EventHandler callback)
    {
        int id = ++serial_;
        timers_[name] = id;
        XYCoroutineEngine.Execute(RunTimer(delay, interval, realTime, repeat, name, id, callback));
    }

    private static float Clock(bool realTime)
    {
        return realTime ? Time.realtimeSinceStartup : Time.time;
    }

    private static IEnumerator RunTimer(float delay, float interval, bool realTime, bool repeat, string name, int id, EventHandler callback)
    {
        float next = Clock(realTime) + delay;
        while (true)
        {
            while (Clock(realTime) < next)
                yield return null;
            int cur;
            if (!timers_.TryGetValue(name, out cur) || cur != id)
                yield break;
            if (callback != null)
                callback(name, EventArgs.Empty);
            if (!repeat)
            {
                timers_.Remove(name);
                yield break;
            }
            next += Mathf.Max(interval, 0.001f);
        }
    }
}
