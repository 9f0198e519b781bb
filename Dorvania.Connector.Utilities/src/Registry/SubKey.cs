using System.Security.AccessControl;

#nullable enable
namespace Dorvania.Connector.Utilities.Registry
{
    /// <summary>
    ///     readable SubKey. use <see cref="Writable" /> for write-access.
    ///     WARN: Loosely types to string for backward compatibility. This is not ideal, and will
    ///     end with a major version bump
    /// </summary>
    public struct SubKey
    {
        /// <summary>
        /// Rights travel with the name so the key manager can open the key with just the access
        /// needed.
        /// </summary>
        public SubKey(string name, RegistryRights rights)
        {
            Name = name;
            Rights = rights;
        }
        public string Name { get; }
        public RegistryRights Rights { get; }

        /// <summary>
        /// A bare string converts to read-only access; writes must ask for Writable explicitly.
        /// </summary>
        public static implicit operator SubKey(string str) => Readable(str);

        public static SubKey Readable(string name) => new SubKey(name, RegistryRights.ReadKey);

        public static SubKey Writable(string name) => new SubKey(name, RegistryRights.WriteKey);
    }
}
