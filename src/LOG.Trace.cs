/*
 * Formats a message and writes it through one shared writer. Each of Trace, Debug, Output and
 * TraceRed sends its text to the Unity log and, while a console file is open, also to that file
 * with a time and a tag. OpenConsole closes any earlier file before opening a new one. If opening
 * fails, console_ stays null and only the engine log is written.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Client debug log. Trace and Output go to the engine log; TraceRed marks important lines.
/// OpenConsole opens a named text console (a log file under the persistent data path) that every
/// line is copied to until CloseConsole.
/// </summary>
public static class LOG
{
    private static StreamWriter console_;

    public static void OpenConsole(string title)
    {
        CloseConsole();
        try
        {
            string dir = Application.persistentDataPath;
            if (string.IsNullOrEmpty(dir))
                dir = ".";
            Directory.CreateDirectory(dir);
            // With append set to false, an existing log of the same title is overwritten;
            // AutoFlush puts each line on disk even if CloseConsole is never called.
            console_ = new StreamWriter(Path.Combine(dir, title + ".log"), false);
            console_.AutoFlush = true;
            console_.WriteLine("==== " + title + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " ====");
        }
        catch (Exception e)
        {
            console_ = null;
            UnityEngine.Debug.Log("LOG.OpenConsole failed: " + e.Message);
        }
    }

    public static void CloseConsole()
    {
        if (console_ != null)
        {
            console_.Close();
            console_ = null;
        }
    }

    public static void Trace(string format, params object[] args)
    {
        Write("[T] ", Format(format, args));
    }

    public static void Debug(string format, params object[] args)
    {
        Write("[D] ", Format(format, args));
    }

    public static void Output(string format, params object[] args)
    {
        Write("[O] ", Format(format, args));
    }

    public static void TraceRed(string format, params object[] args)
    {
        Write("[!] ", Format(format, args));
    }

    private static string Format(string format, object[] args)
    {
        if (format == null)
            return string.Empty;
        // Without args the format is returned as it is, so braces in a plain message cannot throw.
        if (args == null || args.Length == 0)
            return format;
        try
        {
            return string.Format(format, args);
        }
        catch (FormatException)
        {
            // A mismatched format, such as "{1}" with one arg, falls back to the raw format
            // followed by the args joined with commas, with "null" for null args.
            return format + " " + string.Join(", ", Array.ConvertAll(args, a => a == null ? "null" : a.ToString()));
        }
    }

    private static void Write(string tag, string text)
    {
        UnityEngine.Debug.Log(text);
        // Only the file line carries a time and a tag, such as "12:03:05.120 [T] text".
        if (console_ != null)
            console_.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + tag + text);
    }
}
