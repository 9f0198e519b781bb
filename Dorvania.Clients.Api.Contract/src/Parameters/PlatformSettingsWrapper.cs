/*
 * Wraps one non-nullable one-time sync flag, which defaults to false.
 */
#pragma warning disable 1591 // Disable XML comments warning

namespace Dorvania.Clients.Api.Contract.Parameters
{
    public class PlatformSettingsWrapper
    {
        public bool OneTimeSyncEnabled { get; set; }
    }
}
