/*
 * Defines a fixed set of connector types as static instances. Each one registers itself by key in
 * a shared dictionary as it is created, so All and GetByKey see every instance declared through
 * Make.
 */
using System;
using System.Collections.Generic;

namespace Dorvania.Connector.Settings
{
    public class ConnectorTypeInfo
    {
        private ConnectorTypeInfo(string key, string name, Guid id, string serviceKey)
        {
            Name = name;
            Id = id;
            Key = key;
            ServiceKey = serviceKey;
        }

        public Guid Id { get; }
        public string Key { get; }
        public string Name { get; }
        public string ServiceKey { get; }

        /// <summary>
        /// Must stay declared above the static instances: static fields initialize in textual
        /// order, and otherwise Make would add to a null dictionary.
        /// </summary>
        private static readonly Dictionary<string, ConnectorTypeInfo> ByKey = new Dictionary<string, ConnectorTypeInfo>();

        public static readonly ConnectorTypeInfo Test = Make("fooAccounts", "F00 Accounting eXtreme", Guid.Empty, "FooApi");

        public static readonly ConnectorTypeInfo Sage50 = Make("sage50", "Sage 50", Guid.Parse("23C34D0B-61C0-48FE-90D8-39130AC830EA"), "Sage50Api");

        public static readonly ConnectorTypeInfo QuickbooksDesktop = Make("quickbooksdesktop", "Quickbooks Desktop", Guid.Parse("BA6A5D32-A39F-4969-9BF7-07851B997BB9"), "QbdApi");

        public static IReadOnlyCollection<ConnectorTypeInfo> All => ByKey.Values;

        /// <summary>
        /// Throws KeyNotFoundException for an unknown key, and matching is case-sensitive, so
        /// "Sage50" fails.
        /// </summary>
        public static ConnectorTypeInfo GetByKey(string key) => ByKey[key];

        private static ConnectorTypeInfo Make(string key, string name, Guid id, string serviceKey)
        {
            var connInfo = new ConnectorTypeInfo(key, name, id, serviceKey);
            // Throws on a duplicate key, so every key must be unique.
            ByKey.Add(connInfo.Key, connInfo);
            return connInfo;
        }
    }
}
