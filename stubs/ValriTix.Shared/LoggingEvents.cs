// Stand-in for the maker's shared library: the events that ILoggingService.LogEvent records.
namespace ValriTix.Shared
{
    public enum LoggingEvents
    {
        LogOff
    }
}
