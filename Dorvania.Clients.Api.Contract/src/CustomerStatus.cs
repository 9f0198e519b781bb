/*
 * Lists the seven states that Company.Status can take.
 */
#pragma warning disable 1591 // Disable XML comments warning

namespace Dorvania.Clients.Api.Contract
{
  public enum CustomerStatus
  {
    PendingAuth, Authorized, Linked, Syncing, Error, Unlinked, Deauthorized
  }
}
