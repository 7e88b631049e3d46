using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One collected log line for the log window (LogUI).
/// </summary>
public class LogRecord
{
    public string log;
    public string stack;
    public LogType type;
    public string logTime;
}

/// <summary>
/// Collects error and exception logs for the in-game log window (F1 on Windows). Keeps the last
/// MaxRecords lines; a record marked upload is also written to the debug console.
/// </summary>
public static class LogManager
{
    public const int MaxRecords = 200;

    public static bool Enable = true;

    private static readonly List<LogRecord> records_ = new List<LogRecord>();

    public static void Log(string log, string stack, LogType type, bool upload = false)
    {
        if (!Enable)
            return;
        LogRecord r = new LogRecord();
        r.log = log;
        r.stack = stack;
        r.type = type;
        r.logTime = DateTime.Now.ToString("HH:mm:ss");
        records_.Add(r);
        if (records_.Count > MaxRecords)
            records_.RemoveAt(0);
        if (upload)
            LOG.TraceRed("{0}: {1}\n{2}", type, log, stack);
    }

    public static IEnumerable<LogRecord> GetEnumerator()
    {
        return records_.ToArray();
    }

    public static void Clear()
    {
        records_.Clear();
    }
}
