/*
 * Reads runtime metadata. Location is the current process's main module file path, or null when
 * there is no main module. Version comes from the executing assembly. The icon is an embedded
 * resource stream taken from the calling assembly, and the method returns false when that resource
 * is missing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;

namespace Dorvania.QuickbooksDesktop.Core.Clients
{
    [ExcludeFromCodeCoverage]
    public class ManifestService : IManifestService
    {
        public string Location => System.Diagnostics.Process.GetCurrentProcess().MainModule?.FileName;

        public Version Version => Assembly.GetExecutingAssembly().GetName().Version;

        public bool TryGetConnectorDorvaniaIcon(out Stream manifestStream)
        {
            manifestStream = Assembly.GetCallingAssembly().GetManifestResourceStream("Dorvania.QuickbooksDesktop.Connector.Resources.dorvania_favicon.ico");
            return manifestStream != null;
        }
    }
}
