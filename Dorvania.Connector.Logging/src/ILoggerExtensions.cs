/*
 * Obsolete overloads that each build a new LogEntry from a level, an optional company id, message,
 * data or exception, and pass it to the logger's Log method. They exist beside LoggerExtensions in
 * the same namespace, so the two sets compete in overload resolution wherever their parameter
 * lists overlap.
 */
using System;

namespace Dorvania.Connector.Logging
{
    [Obsolete("Use new log overrides: LogTrace, LogDebug, LogInfo, LogWarn, LogError.")]
    public static class ILoggerExtensions
    {
        /// <summary>
        /// No company id is set, so CompanyId stays empty unless a CompanyLogger wrapper fills it.
        /// </summary>
        public static void Log(this ILogger logger, LogLevel level, string message)
        {
            logger.Log(new LogEntry
            {
                LogLevel = level,
                Message = message
            });
        }

        /// <summary>
        /// The Guid converts to the entry's nullable CompanyId as a non-null value, so a
        /// CompanyLogger's ??= keeps this id rather than its own.
        /// </summary>
        public static void Log(this ILogger logger, LogLevel level, Guid companyId, string message)
        {
            logger.Log(new LogEntry
            {
                LogLevel = level,
                CompanyId = companyId,
                Message = message
            });
        }

        /// <summary>
        /// Data is passed through as an object unchanged; NLogLocalLogger stores it under the
        /// "data" property.
        /// </summary>
        public static void Log(this ILogger logger, LogLevel level, string message, object data)
        {
            logger.Log(new LogEntry
            {
                LogLevel = level,
                Message = message,
                Data = data
            });
        }

        public static void Log(this ILogger logger, LogLevel level, Guid companyId, string message, object data)
        {
            logger.Log(new LogEntry
            {
                LogLevel = level,
                CompanyId = companyId,
                Message = message,
                Data = data
            });
        }

        /// <summary>
        /// ExceptionWrapper.Wrap turns the exception into the entry's wrapper form, and
        /// NLogLocalLogger later unwraps it with GetException.
        /// </summary>
        public static void LogWarning(this ILogger logger, string message, Exception exception)
        {
            logger.Log(new LogEntry
            {
                LogLevel = LogLevel.Warning,
                Message = message,
                Exception = ExceptionWrapper.Wrap(exception)
            });
        }

        /// <summary>
        /// No message is set; the entry carries only the exception and the company id.
        /// </summary>
        public static void LogWarning(this ILogger logger, Guid companyId, Exception exception)
        {
            logger.Log(new LogEntry
            {
                LogLevel = LogLevel.Warning,
                CompanyId = companyId,
                Exception = ExceptionWrapper.Wrap(exception)
            });
        }

        public static void LogWarning(this ILogger logger, Guid companyId, string message, Exception exception)
        {
            logger.Log(new LogEntry
            {
                LogLevel = LogLevel.Warning,
                CompanyId = companyId,
                Message = message,
                Exception = ExceptionWrapper.Wrap(exception)
            });
        }

        /// <summary>
        /// A call such as LogError("text", ex) resolves to this overload rather than to
        /// LoggerExtensions.LogError(string, object). An Exception argument is a closer match for
        /// an Exception parameter than for an object one, so ex lands in Exception instead of Data.
        /// </summary>
        public static void LogError(this ILogger logger, string message, Exception exception)
        {
            logger.Log(new LogEntry
            {
                LogLevel = LogLevel.Error,
                Message = message,
                Exception = ExceptionWrapper.Wrap(exception)
            });
        }

        public static void LogError(this ILogger logger, Guid companyId, Exception exception)
        {
            logger.Log(new LogEntry
            {
                LogLevel = LogLevel.Error,
                CompanyId = companyId,
                Exception = ExceptionWrapper.Wrap(exception)
            });
        }

        /// <summary>
        /// Writes the same entry as LoggerExtensions.LogError(companyId, exception, message), but
        /// with the arguments in a different order.
        /// </summary>
        public static void LogError(this ILogger logger, Guid companyId, string message, Exception exception)
        {
            logger.Log(new LogEntry
            {
                LogLevel = LogLevel.Error,
                CompanyId = companyId,
                Message = message,
                Exception = ExceptionWrapper.Wrap(exception)
            });
        }
    }
}
