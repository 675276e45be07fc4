using System;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace Raldatro.Framework.Log
{
    /// <summary>
    /// Writes log lines ("time [LEVEL] message" and the exception, if any) to one file a day,
    /// &lt;folder&gt;/yyyyMMdd.log. The folder is app setting "LogFolder", else App_Data/logs under
    /// the application folder. Debug lines are written only when app setting "LogDebug" is
    /// "true", or when the caller forces them.
    /// </summary>
    public static class Logger
    {
        private static readonly object Sync = new object();

        private static bool DebugEnabled
        {
            get { return string.Equals(ConfigurationManager.AppSettings["LogDebug"], "true", StringComparison.OrdinalIgnoreCase); }
        }

        public static void Debug(string message)
        {
            if (DebugEnabled)
                Write("DEBUG", message, null);
        }

        /// <summary>The message is made only when it is to be written.</summary>
        public static void Debug(Func<string> message)
        {
            Debug(message, false);
        }

        public static void Debug(Func<string> message, bool force)
        {
            if (force || DebugEnabled)
                Write("DEBUG", message(), null);
        }

        public static void DebugFormat(string format, params object[] args)
        {
            if (DebugEnabled)
                Write("DEBUG", Format(format, args), null);
        }

        public static void Info(string message, Exception exception = null)
        {
            Write("INFO", message, exception);
        }

        public static void InfoFormat(string format, params object[] args)
        {
            Write("INFO", Format(format, args), null);
        }

        public static void Error(string message, Exception exception = null)
        {
            Write("ERROR", message, exception);
        }

        /// <summary>The message is made only when it is written (always, for errors).</summary>
        public static void Error(Func<string> message, bool force)
        {
            Write("ERROR", message(), null);
        }

        public static void ErrorFormat(string format, params object[] args)
        {
            Write("ERROR", Format(format, args), null);
        }

        public static void Fatal(string message, Exception exception = null)
        {
            Write("FATAL", message, exception);
        }

        public static void FatalFormat(string format, params object[] args)
        {
            Write("FATAL", Format(format, args), null);
        }

        private static string Format(string format, object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        private static void Write(string level, string message, Exception exception)
        {
            var now = DateTime.UtcNow;
            var line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}{4}", now, level, message,
                exception == null ? "" : Environment.NewLine, exception);
            try
            {
                var folder = ConfigurationManager.AppSettings["LogFolder"];
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(folder) ? Path.Combine("App_Data", "logs") : folder);
                lock (Sync)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, now.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine);
                }
            }
            catch (IOException)
            {
                // A log that cannot be written must not break the request that logs.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
