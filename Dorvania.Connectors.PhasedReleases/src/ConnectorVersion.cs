using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorvania.Connectors.PhasedReleases
{
    public sealed class ConnectorVersion : IEquatable<ConnectorVersion>, IComparable<ConnectorVersion>
    {
        [Obsolete("Serialisation use only.")]
        public ConnectorVersion()
        {
            
        }

        public ConnectorVersion(int major, int minor, int revision, int buildNumber)
        {
            this.Major = major;
            this.Minor = minor;
            this.Revision = revision;
            this.BuildNumber = buildNumber;
        }

        public int Major { get; set; }

        public int Minor { get; set; }

        public int Revision { get; set; }

        public int BuildNumber { get; set; }

        /// <summary>
        /// The System.Version constructor throws ArgumentOutOfRangeException if any part is
        /// negative.
        /// </summary>
        public static implicit operator Version(ConnectorVersion version)
        {
            return new Version(version.Major, version.Minor, version.Revision, version.BuildNumber);
        }

        /// <summary>
        /// Gives the same result as a one-part Parse: 57 becomes 0.0.0.57.
        /// </summary>
        public static ConnectorVersion FromBuildNumber(int buildNumber)
        {
            return new ConnectorVersion(0, 0, 0, buildNumber);
        }

        public static bool operator ==(ConnectorVersion left, ConnectorVersion right)
        {
            // A null left operand yields true only when right is also null; otherwise Equals
            // decides, and it returns false for a null right.
            return left?.Equals(right) ?? right is null;
        }

        public static bool operator !=(ConnectorVersion left, ConnectorVersion right)
        {
            return !(left == right);
        }

        public static bool operator <(ConnectorVersion left, ConnectorVersion right)
        {
            return left.CompareTo(right) < 0;
        }

        public static bool operator <=(ConnectorVersion left, ConnectorVersion right)
        {
            return left.CompareTo(right) <= 0;
        }

        public static bool operator >(ConnectorVersion left, ConnectorVersion right)
        {
            return left.CompareTo(right) > 0;
        }

        public static bool operator >=(ConnectorVersion left, ConnectorVersion right)
        {
            return left.CompareTo(right) >= 0;
        }

        public override string ToString()
        {
            return $"{Major}.{Minor}.{Revision}.{BuildNumber}";
        }

        [return: NotNullIfNotNull("versionOrBuildNumber")]
        public static ConnectorVersion Parse(string? versionOrBuildNumber)
        {
            if (versionOrBuildNumber is null)
            {
                return null!;
            }

            var parts = versionOrBuildNumber.Split('.');

            return parts.Length switch
            {
                1 => new ConnectorVersion(0, 0, 0, int.Parse(parts[0])),
                4 => new ConnectorVersion(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3])),
                _ => throw new FormatException("The given version number was a not a well-formed (4-part) version number or a build number.")
            };
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as ConnectorVersion);
        }

        public bool Equals(ConnectorVersion? other)
        {
            return other is not null &&
                   Major == other.Major &&
                   Minor == other.Minor &&
                   Revision == other.Revision &&
                   BuildNumber == other.BuildNumber;
        }

        public int CompareTo(ConnectorVersion? other)
        {
            // A null other boxes to null, and Int32.CompareTo(object) returns 1 for null, so any
            // version sorts after null.
            return BuildNumber.CompareTo(other?.BuildNumber);
        }

        public override int GetHashCode()
        {
            // Folds in the parts in the order Equals compares them, so equal versions hash alike;
            // multiplication overflow wraps in an unchecked context.
            int hashCode = 1680889050;
            hashCode = hashCode * -1521134295 + Major.GetHashCode();
            hashCode = hashCode * -1521134295 + Minor.GetHashCode();
            hashCode = hashCode * -1521134295 + Revision.GetHashCode();
            hashCode = hashCode * -1521134295 + BuildNumber.GetHashCode();
            return hashCode;
        }
    }
}
