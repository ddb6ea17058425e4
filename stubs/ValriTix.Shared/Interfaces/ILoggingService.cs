// Stand-in for the maker's shared library: the logger interface, with the members its callers use.
using System;

namespace ValriTix.Shared.Interfaces
{
    public interface ILoggingService
    {
        void Info(string format, params object[] args);
        void Info(string message, Exception exception);

        void Warn(string format, params object[] args);
        void Warn(string message, Exception exception);

        void Error(string format, params object[] args);
        void Error(string format, Exception exception, params object[] args);
        void Error(Exception exception, string message = null);

        void LogInfo(string message);
        void LogError(Exception exception);
        void LogEvent(LoggingEvents loggingEvent, string message, string userName);
    }
}
