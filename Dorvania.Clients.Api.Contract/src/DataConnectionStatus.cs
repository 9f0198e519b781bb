/*
 * Lists the four states that DataConnection.Status can take.
 */
#pragma warning disable 1591 // Disable XML comments warning

namespace Dorvania.Clients.Api.Contract
{
    public enum DataConnectionStatus
    {
        PendingAuth, Linked, Unlinked, Deauthorized
    }
}
