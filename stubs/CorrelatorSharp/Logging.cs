// Stand-in for the CorrelatorSharp package's logging facade (no registry here serves it): named
// loggers that write through System.Diagnostics.Trace. Only the members this project calls.
using System;
using System.Diagnostics;

namespace CorrelatorSharp.Logging
{
    public interface ILogger
    {
        void LogDebug(string message, params object[] args);

        void LogInfo(string message, params object[] args);

        void LogWarn(string message, params object[] args);

        void LogWarn(Exception exception, string message, params object[] args);

        void LogError(string message, params object[] args);
    }

    public static class LogManager
    {
        public static ILogger GetLogger(string name) => new TraceLogger(name);

        private sealed class TraceLogger : ILogger
        {
            private readonly string _name;

            public TraceLogger(string name) => _name = name;

            public void LogDebug(string message, params object[] args) => Write("DEBUG", null, message, args);

            public void LogInfo(string message, params object[] args) => Write("INFO", null, message, args);

            public void LogWarn(string message, params object[] args) => Write("WARN", null, message, args);

            public void LogWarn(Exception exception, string message, params object[] args) => Write("WARN", exception, message, args);

            public void LogError(string message, params object[] args) => Write("ERROR", null, message, args);

            private void Write(string level, Exception? exception, string message, object[] args)
            {
                var text = args.Length == 0 ? message : string.Format(message, args);
                var scope = ActivityScope.Current;
                Trace.WriteLine($"{level} {_name} [{scope?.Id}] {text}{(exception == null ? "" : " " + exception)}");
            }
        }
    }
}
