/*
 * Defines an enum with four states: Initial, Running, Cached and Error.
 */
#nullable enable
namespace Dorvania.Connector.Utilities
{
    public enum AsyncLazyState
    {
        Initial,
        Running,
        Cached,
        Error
    }
}
