/*
 * Describes the host a connector is starting on: version, operating system text, account name and
 * whether that account is an administrator. Build gathers these from the running process, and
 * every environment probe goes through CatchError, so a failing probe gives an empty or null field
 * instead of an exception.
 */
using System;
using System.Security.Principal;

namespace Dorvania.Connector.Telemetry.Events
{
    public class ConnectorStartingEvent
    {
        public ConnectorStartingEvent()
        {
        }
        
        public ConnectorStartingEvent(string connectorVersion, string operatingSystem,
            string userName, bool? runningAsAdmin)
        {
            Version = connectorVersion;
            OperatingSystem = operatingSystem;
            UserName = userName;
            RunningAsAdmin = runningAsAdmin;
        }
        
        public string Version { get; set; }
        public string OperatingSystem { get; set; }
        public string UserName { get; set; }
        public bool? RunningAsAdmin { get; set; }

        /// <summary>
        /// connectorVersion must be non-null, because its ToString runs outside any catch.
        /// </summary>
        public static ConnectorStartingEvent Build(Version connectorVersion)
        {
            string os = CatchError(() => Environment.OSVersion.VersionString, "");
            // If this lookup fails, windowsIdentity is null, the user name becomes empty, and the
            // admin check below throws inside CatchError, so RunningAsAdmin ends up null (unknown)
            // rather than false.
            WindowsIdentity windowsIdentity = CatchError(() => WindowsIdentity.GetCurrent(), null);
            
            string currentUser = windowsIdentity?.Name ?? string.Empty;

            bool? isRunningAsAdmin = CatchError(() =>
                new WindowsPrincipal(windowsIdentity).IsInRole(WindowsBuiltInRole.Administrator), (bool?)null);

            return new ConnectorStartingEvent(
                connectorVersion: connectorVersion.ToString(),
                operatingSystem: os,
                userName: currentUser,
                runningAsAdmin: isRunningAsAdmin);
        }

        /// <summary>
        /// The bare catch swallows every exception type and returns fallback.
        /// </summary>
        private static T CatchError<T>(Func<T> factory, T fallback)
        {
            try
            {
                return factory();
            }
            catch
            {
                return fallback;
            }
        }
    }
}
