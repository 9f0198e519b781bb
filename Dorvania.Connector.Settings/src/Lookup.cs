/*
 * Forwards each member to the matching static member of ConnectorTypeInfo and adds no state or
 * logic of its own.
 */
using System.Collections.Generic;

namespace Dorvania.Connector.Settings
{
    [System.Obsolete("Please use the static members on `ConnectorTypeInfo` directly.")]
    public static class Lookup
    {
        /// <summary>
        /// These fields copy ConnectorTypeInfo's values once, when Lookup's type is initialized,
        /// whereas ToList and Find call through on every access.
        /// </summary>
        public static readonly ConnectorTypeInfo Test = ConnectorTypeInfo.Test;

        public static readonly ConnectorTypeInfo Sage50 = ConnectorTypeInfo.Sage50;

        public static readonly ConnectorTypeInfo QuickbooksDesktop = ConnectorTypeInfo.QuickbooksDesktop;

        public static IReadOnlyCollection<ConnectorTypeInfo> ToList => ConnectorTypeInfo.All;

        public static ConnectorTypeInfo Find(string key) => ConnectorTypeInfo.GetByKey(key);
    }
}
