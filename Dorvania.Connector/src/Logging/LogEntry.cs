/*
 * Holds one log record, stamped with local time when it is constructed. ToString renders it as one
 * line, with any company and operation IDs in brackets and any exception details appended.
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Text;

namespace Dorvania.Connector.Logging
{
    public sealed class LogEntry
    {
        public LogEntry()
        {
            LocalTime = DateTimeOffset.Now;
        }
        
        public string LoggerName { get; set; }
        
        public LogLevel LogLevel { get; set; }

        public DateTimeOffset LocalTime { get; set; }

        public Guid? CompanyId { get; set; }

        public Guid? OperationId { get; set; }

        public string Message { get; set; }
        
        public ExceptionWrapper Exception { get; set; }

        public object Data { get; set; }

        string MetadataString
        {
            get
            {
                var builder = new StringBuilder();
                if (CompanyId.HasValue)
                {
                    builder.Append("Company=").Append(CompanyId).Append(";");
                }

                if (OperationId.HasValue)
                {
                    builder.Append("Operation=").Append(OperationId).Append(";");
                }

                // Drops the trailing semicolon, so with both IDs set the result is
                // Company=<id>;Operation=<id>. With neither set, the builder stays empty and the
                // brackets print empty.
                if (builder.Length > 1)
                {
                    builder.Length--;
                }

                return builder.ToString();
            }
        }

        public override string ToString()
        {
            // A tab follows each newline in the exception text, so its lines are indented under
            // the entry.
            return $"{LocalTime} {LogLevel} [{MetadataString}] {Message}{(Exception == null ? string.Empty : Exception.ToString().Replace("\n", "\n\t"))}";
        }
    }
}
