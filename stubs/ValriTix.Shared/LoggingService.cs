// Stand-in for the maker's shared library: the logger. Each entry is one line (time, level,
// message) followed by the exception, if any, appended to App_Data/Logs/<date>.log under the
// application's folder (the web root when the program runs).
using System;
using System.Globalization;
using System.IO;
using System.Text;
using ValriTix.Shared.Interfaces;

namespace ValriTix.Shared
{
    public class LoggingService : ILoggingService
    {
        private static readonly object FileLock = new object();

        public string LogFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Logs"); }
        }

        public string LogFile
        {
            get { return Path.Combine(LogFolder, DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ".log"); }
        }

        public void Info(string format, params object[] args)
        {
            Write("INFO", Format(format, args), null);
        }

        public void Info(string message, Exception exception)
        {
            Write("INFO", message, exception);
        }

        public void Warn(string format, params object[] args)
        {
            Write("WARN", Format(format, args), null);
        }

        public void Warn(string message, Exception exception)
        {
            Write("WARN", message, exception);
        }

        public void Error(string format, params object[] args)
        {
            Write("ERROR", Format(format, args), null);
        }

        public void Error(string format, Exception exception, params object[] args)
        {
            Write("ERROR", Format(format, args), exception);
        }

        public void Error(Exception exception, string message = null)
        {
            Write("ERROR", message ?? (exception == null ? null : exception.Message), exception);
        }

        public void LogInfo(string message)
        {
            Write("INFO", message, null);
        }

        public void LogError(Exception exception)
        {
            Error(exception);
        }

        public void LogEvent(LoggingEvents loggingEvent, string message, string userName)
        {
            Write("EVENT", string.Format("{0} user={1} {2}", loggingEvent, userName, message).TrimEnd(), null);
        }

        private static string Format(string format, object[] args)
        {
            if (format == null || args == null || args.Length == 0)
                return format;
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        private void Write(string level, string message, Exception exception)
        {
            var entry = new StringBuilder();
            entry.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
            entry.Append(' ').Append(level).Append(' ').Append(message);
            entry.AppendLine();
            if (exception != null)
                entry.AppendLine(exception.ToString());

            lock (FileLock)
            {
                Directory.CreateDirectory(LogFolder);
                File.AppendAllText(LogFile, entry.ToString());
            }
        }
    }
}
