/*
 * Provides the main logging calls. Each level from Trace to Error has four overloads, combining an
 * optional company id and an optional exception with a message and optional data. All of them feed
 * one private Log method that builds the LogEntry. ForCompany and ForOperation wrap a logger so
 * that later entries get a company or operation id when they have none.
 */
using System;

namespace Dorvania.Connector.Logging
{
    public static class LoggerExtensions
    {
        /// <summary>
        /// Allocates a new CompanyLogger on each call. Entries still go through the same underlying
        /// logger, and an id already set on an entry takes priority over companyId.
        /// </summary>
        public static ICompanyLogger ForCompany(this ILogger @this, Guid companyId)
        {
            return new CompanyLogger(@this, companyId);
        }

        public static void LogTrace(this ILogger logger, string message, object data = null)
        {
            // Passes a null company id, so an enclosing CompanyLogger can still fill it.
            Log(logger, LogLevel.Trace, null, null, message, data);
        }

        /// <summary>
        /// companyId arrives as a non-null Guid?, so ForCompany wrappers will not replace it.
        /// </summary>
        public static void LogTrace(this ILogger logger, Guid companyId, string message, object data = null)
        {
            Log(logger, LogLevel.Trace, companyId, null, message, data);
        }

        /// <summary>
        /// Put the exception first: LogTrace("text", ex) binds to the message-and-data overload and
        /// stores ex as Data, not as Exception.
        /// </summary>
        public static void LogTrace(this ILogger logger, Exception exception, string message, object data = null)
        {
            Log(logger, LogLevel.Trace, null, exception, message, data);
        }

        public static void LogTrace(this ILogger logger, Guid companyId, Exception exception, string message, object data = null)
        {
            Log(logger, LogLevel.Trace, companyId, exception, message, data);
        }

        public static void LogDebug(this ILogger logger, string message, object data = null)
        {
            Log(logger, LogLevel.Debug, null, null, message, data);
        }

        public static void LogDebug(this ILogger logger, Guid companyId, string message, object data = null)
        {
            Log(logger, LogLevel.Debug, companyId, null, message, data);
        }

        public static void LogDebug(this ILogger logger, Exception exception, string message, object data = null)
        {
            Log(logger, LogLevel.Debug, null, exception, message, data);
        }

        public static void LogDebug(this ILogger logger, Guid companyId, Exception exception, string message, object data = null)
        {
            Log(logger, LogLevel.Debug, companyId, exception, message, data);
        }

        public static void LogInfo(this ILogger logger, string message, object data = null)
        {
            Log(logger, LogLevel.Info, null, null, message, data);
        }

        public static void LogInfo(this ILogger logger, Guid companyId, string message, object data = null)
        {
            Log(logger, LogLevel.Info, companyId, null, message, data);
        }

        public static void LogInfo(this ILogger logger, Exception exception, string message, object data = null)
        {
            Log(logger, LogLevel.Info, null, exception, message, data);
        }

        public static void LogInfo(this ILogger logger, Guid companyId, Exception exception, string message, object data = null)
        {
            Log(logger, LogLevel.Info, companyId, exception, message, data);
        }

        /// <summary>
        /// Warn overloads write LogLevel.Warning. Their name differs from the obsolete LogWarning,
        /// so the two sets never compete.
        /// </summary>
        public static void LogWarn(this ILogger logger, string message, object data = null)
        {
            Log(logger, LogLevel.Warning, null, null, message, data);
        }

        public static void LogWarn(this ILogger logger, Guid companyId, string message, object data = null)
        {
            Log(logger, LogLevel.Warning, companyId, null, message, data);
        }

        public static void LogWarn(this ILogger logger, Exception exception, string message, object data = null)
        {
            Log(logger, LogLevel.Warning, null, exception, message, data);
        }

        public static void LogWarn(this ILogger logger, Guid companyId, Exception exception, string message, object data = null)
        {
            Log(logger, LogLevel.Warning, companyId, exception, message, data);
        }

        /// <summary>
        /// LogError("text", ex) and LogError(id, "text", ex) do not reach this overload, because
        /// the obsolete ILoggerExtensions versions with Exception parameters match more closely.
        /// </summary>
        public static void LogError(this ILogger logger, string message, object data = null)
        {
            Log(logger, LogLevel.Error, null, null, message, data);
        }

        public static void LogError(this ILogger logger, Guid companyId, string message, object data = null)
        {
            Log(logger, LogLevel.Error, companyId, null, message, data);
        }

        public static void LogError(this ILogger logger, Exception exception, string message, object data = null)
        {
            Log(logger, LogLevel.Error, null, exception, message, data);
        }

        public static void LogError(this ILogger logger, Guid companyId, Exception exception, string message, object data = null)
        {
            Log(logger, LogLevel.Error, companyId, exception, message, data);
        }

        /// <summary>
        /// Every public overload ends here. Wrap receives the exception even when it is null, and a
        /// null companyId leaves CompanyId unset so wrappers can fill it.
        /// </summary>
        private static void Log(ILogger logger, LogLevel level, Guid? companyId, Exception exception, string message, object data)
        {
            logger.Log(new LogEntry
            {
                LogLevel = level,
                CompanyId = companyId,
                Exception = ExceptionWrapper.Wrap(exception),
                Message = message,
                Data = data
            });
        }

        /// <summary>
        /// Returns a new OperationLogger that sets OperationId only on entries that lack one.
        /// </summary>
        public static IOperationLogger ForOperation(this ILogger @this, Guid operationId)
        {
            return new OperationLogger(@this, operationId);
        }
    }
}
