namespace Dorvania.Connector.Logging
{
    /// <summary>
    /// The severity of a log entry; ordinals match NLog's levels.
    /// </summary>
    public enum LogLevel
    {
        Trace = 0,
        Debug = 1,
        Info = 2,
        Information = Info,
        Warning = 3,
        Error = 4
    }
}
