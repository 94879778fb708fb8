/*
 * Appends lines to ErrorLog.txt in the program's base folder. Each line has the local time and
 * "form.method: message", then the exception's stack trace when one is given. TextLog reuses the
 * same writer.
 */
using System;
using System.IO;

namespace DrateFen.BLL
{
    /// <summary>Appends errors to ErrorLog.txt beside the program.</summary>
    public static class Errorlog
    {
        public static void WriteError(string form, string method, string msg, Exception ex)
        {
            // Any failure to write is swallowed, so logging never throws to its caller.
            try
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt"),
                    DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + " " + form + "." + method + ": " + msg + Environment.NewLine
                    + (ex == null ? "" : ex.StackTrace + Environment.NewLine));
            }
            catch { }
        }

        /// <summary>Appends a trace line to the same log.</summary>
        public static void TextLog(string text)
        {
            WriteError("", "", text, null);
        }
    }
}
