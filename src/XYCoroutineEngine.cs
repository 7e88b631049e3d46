using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs coroutines for code that is not a MonoBehaviour, on a hidden runner object that survives
/// level loads, and executes queued load commands in order, a few per frame.
/// </summary>
public static class XYCoroutineEngine
{
    /// <summary>
    /// A unit of deferred work (window load, head label, role model) run by the queue.
    /// </summary>
    public interface IQueueCmd
    {
        void Execute();
    }

    /// <summary>
    /// Most queued commands run in one frame; the rest wait for the next one.
    /// </summary>
    public const int MaxCmdPerFrame = 8;

    private static Runner runner_;
    private static readonly Queue<IQueueCmd> queue_ = new Queue<IQueueCmd>();

    private class Runner : MonoBehaviour
    {
        void Update()
        {
            int n = 0;
            while (queue_.Count > 0 && n < MaxCmdPerFrame)
            {
                IQueueCmd cmd = queue_.Dequeue();
                ++n;
                try
                {
                    cmd.Execute();
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        void OnDestroy()
        {
            if (runner_ == this)
                runner_ = null;
        }
    }

    /// <summary>
    /// Creates the runner object; called once by the first scene.
    /// </summary>
    public static void Load()
    {
        if (runner_)
            return;
        GameObject go = new GameObject("XYCoroutineEngine");
        go.hideFlags = HideFlags.HideInHierarchy;
        Object.DontDestroyOnLoad(go);
        runner_ = go.AddComponent<Runner>();
    }

    public static Coroutine Execute(IEnumerator routine)
    {
        Load();
        return runner_.StartCoroutine(routine);
    }

    /// <summary>
    /// delay true queues the command behind the others (run from the next frame on, in order);
    /// false runs it now.
    /// </summary>
    public static void AddQueueCmd(IQueueCmd cmd, bool delay)
    {
        if (cmd == null)
            return;
        if (!delay)
        {
            cmd.Execute();
            return;
        }
        Load();
        queue_.Enqueue(cmd);
    }
}
