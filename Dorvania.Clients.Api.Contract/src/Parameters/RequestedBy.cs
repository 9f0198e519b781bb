/*
 * Names who asked for a sync; Unknown is first, so it is the default.
 */
#pragma warning disable 1591 // Disable XML comments warning

namespace Dorvania.Clients.Api.Contract.Parameters
{
    public enum RequestedBy
    {
        Unknown, InitialSync, Client, SyncJob, Connector, Tests
    }
}
