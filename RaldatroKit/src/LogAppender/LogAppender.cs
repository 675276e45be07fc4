using System;
using System.IO;

namespace RaldatroKit.LogAppender
{
    /// <summary>
    /// Appends lines to the site's log folder, one file a day.
    /// </summary>
    public static class LogAppender
    {
        private static readonly object Sync = new object();

        public static void WEBError(string message)
        {
            try
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                string file = Path.Combine(folder, "WEBError_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                lock (Sync)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
