/*
 * Contract for reading the running program's location and version, and an embedded icon stream.
 */
using System;
using System.IO;

namespace Dorvania.QuickbooksDesktop.Core.Clients
{
    public interface IManifestService
    {
        string Location { get; }

        Version Version { get; }

        bool TryGetConnectorDorvaniaIcon(out Stream manifestStream);
    }
}
