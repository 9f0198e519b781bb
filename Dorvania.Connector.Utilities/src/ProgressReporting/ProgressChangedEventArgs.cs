/*
 * Event payload holding progress and its maximum, status text (empty by default) and an optional
 * error tuple.
 */
using System;

#nullable enable
namespace Dorvania.Connector.Utilities.ProgressReporting
{
    public class ProgressChangedEventArgs
    {
        public double MaxProgress { get; set; }

        public double Progress { get; set; }

        public (string ErrorTitle, string Message, Exception ex)? Error { get; set; }

        public string Status { get; set; } = string.Empty;
    }
}
