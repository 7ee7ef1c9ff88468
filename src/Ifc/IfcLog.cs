/*
 * Appends timestamped lines to a log file.
 */
using System;
using System.IO;

namespace Ifc
{
    public static class IfcLog
    {
        public static void WriteLog(string logFile, string text)
        {
            // Creates the file if it is missing; each entry ends with a newline.
            File.AppendAllText(logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
        }

        public static void WriteLog(string logFile, Exception e)
        {
            WriteLog(logFile, e.ToString());
        }
    }
}
