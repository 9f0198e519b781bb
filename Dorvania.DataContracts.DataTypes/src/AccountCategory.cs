/*
 * Holds an account's type, subtype and detail type, with display names and a description, as
 * settable strings; the internal constructor keeps public callers from creating one.
 */
using System;

// ReSharper disable once CheckNamespace
namespace Dorvania.DataContracts.DataTypes
{
    public class AccountCategory
    {
        internal AccountCategory()
        {
        }

        public string Type { get; set; }
        public string SubType { get; set; }
        public string DetailType { get; set; }

        public string SubTypeDisplayName { get; set; }
        public string DetailTypeDisplayName { get; set; }
        public string DetailTypeDescription { get; set; }
    }
}
