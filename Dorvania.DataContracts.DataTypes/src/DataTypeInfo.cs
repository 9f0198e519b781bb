/*
 * Identifies a data type by a name, a numeric database identity and a GUID. Equality and hashing
 * use only Name and DataTypeId, so two instances that differ only in DatabaseIdentity are equal.
 * DataTypeNameHelper relies on this when it uses these objects as dictionary keys. Because the
 * setters are public, changing Name or DataTypeId on an instance already stored as a key stops
 * lookups from finding it.
 */
using System;

// ReSharper disable once CheckNamespace
namespace Dorvania.DataContracts.DataTypes
{
    public class DataTypeInfo : IEquatable<DataTypeInfo>
    {
        /// <summary>
        /// With the error flag set to true, any compiled call to this constructor fails to build,
        /// but reflection-based serialisers can still invoke it.
        /// </summary>
        [Obsolete("Serialiser use only please.", true)]
        public DataTypeInfo()
        {
        }

        internal DataTypeInfo(string name, int databaseIdentity, Guid dataTypeId)
        {
            Name = name;
            DatabaseIdentity = databaseIdentity;
            DataTypeId = dataTypeId;
        }

        public string Name { get; set; }
        public int DatabaseIdentity { get; set; }
        public Guid DataTypeId { get; set; }

        public bool Equals(DataTypeInfo other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The static string.Equals compares ordinally and is case-sensitive, so "Bills" and
            // "bills" differ; DatabaseIdentity plays no part.
            return string.Equals(Name, other.Name) && DataTypeId.Equals(other.DataTypeId);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact runtime type, so an instance of a derived class never equals a
            // base instance even when its fields match.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((DataTypeInfo) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null Name contributes 0, leaving only the GUID hash; unchecked lets the
                // multiply by 397 wrap instead of throwing.
                return ((Name != null ? Name.GetHashCode() : 0) * 397) ^ DataTypeId.GetHashCode();
            }
        }

        public static bool operator ==(DataTypeInfo left, DataTypeInfo right)
        {
            // Resolves to the static object.Equals, which returns true for two nulls, false for
            // one null, and otherwise calls the Equals override above.
            return Equals(left, right);
        }

        public static bool operator !=(DataTypeInfo left, DataTypeInfo right)
        {
            return !Equals(left, right);
        }
    }
}
