/*
 * Lists the sync job states that DataSet sorts into in-flight, complete and error groups.
 * Declaration order fixes each member's integer value.
 */
#pragma warning disable 1591 // Disable XML comments warning

namespace Dorvania.Clients.Api.Contract
{
    public enum DatasetStatus
    {
        Initial, Queued, Fetching, MapQueued, Mapping, Complete,
        FetchError, MapError, InternalError, ProcessingQueued, Processing, ProcessingError,
        ValidationQueued, Validating, ValidationError, AuthError, Cancelled, Routing, RoutingError
    }
}
