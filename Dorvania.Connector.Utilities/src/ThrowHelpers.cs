using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorvania.Connector.Utilities
{
    /// <summary>
    /// DoesNotReturn on the throw methods lets nullable analysis treat a checked value as non-null
    /// afterwards.
    /// </summary>
    public static class ThrowHelpers
    {
        /// <summary>
        /// Throws an <see cref="ArgumentNullException" /> if the <paramref name="value" /> is <see langword="null" />.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="name">The name of the parameter to check.</param>
        /// <exception cref="ArgumentNullException"><paramref name="value" /> is <see langword="null" />.</exception>
        public static void ThrowIfArgumentNull<T>([NotNull, AllowNull] in T value, string name)
        {
            // "is null" is never true for a non-nullable value type such as int, so those values
            // never throw. "in" passes large structs without copying.
            if (value is null)
            {
                ThrowArgumentNullException(name);
            }
        }

        /// <summary>
        /// Throws an <see cref="ArgumentNullException" /> if the <paramref name="value" /> is <see langword="null" />.
        /// Throws an <see cref="ArgumentException" /> if the <paramref name="value" /> is &quot;empty&quot;.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="name">The name of the parameter to check.</param>
        /// <exception cref="ArgumentNullException"><paramref name="value" /> is <see langword="null" />.</exception>
        /// <exception cref="ArgumentException"><paramref name="value" /> is &quot;empty&quot;.</exception>
        public static void ThrowIfArgumentNullOrEmpty([NotNull] string value, string name)
        {
            // Null is checked first so that null gets ArgumentNullException and only "" gets
            // ArgumentException.
            if (value is null)
            {
                ThrowArgumentNullException(name);
            }

            if (string.IsNullOrEmpty(value))
            {
                ThrowArgumentException(name);
            }
        }

        /// <summary>
        /// Throws an <see cref="ArgumentNullException" /> if the <paramref name="value" /> is <see langword="null" />.
        /// Throws an <see cref="ArgumentException" /> if the <paramref name="value" /> is &quot;empty&quot;.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="name">The name of the parameter to check.</param>
        /// <exception cref="ArgumentNullException"><paramref name="value" /> is <see langword="null" />.</exception>
        /// <exception cref="ArgumentException"><paramref name="value" /> is &quot;empty&quot;.</exception>
        public static void ThrowIfArgumentNullOrEmpty([NotNull] Guid? value, string name)
        {
            // Null gets ArgumentNullException. Guid.Empty gets ArgumentException.
            if (value == null)
            {
                ThrowArgumentNullException(name);
            }

            if (value == null || value == Guid.Empty)
            {
                ThrowArgumentException(name);
            }
        }

        /// <summary>
        /// Throws an <see cref="ArgumentNullException" /> if the <paramref name="value" /> is <see langword="null" />.
        /// Throws an <see cref="ArgumentException" /> if the <paramref name="value" /> is empty or &quot;whitespace&quot;.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="name">The name of the parameter to check.</param>
        /// <exception cref="ArgumentNullException"><paramref name="value" /> is <see langword="null" />.</exception>
        /// <exception cref="ArgumentException"><paramref name="value" /> is empty or &quot;whitespace&quot;.</exception>
        public static void ThrowIfArgumentNullOrWhitespace([NotNull] string value, string name)
        {
            if (value == null)
            {
                ThrowArgumentNullException(name);
            }

            // A value such as "   " or "\t" gets ArgumentException.
            if (string.IsNullOrWhiteSpace(value))
            {
                ThrowArgumentException(name);
            }
        }

        [DoesNotReturn]
        public static void ThrowArgumentException(string name)
        {
            // Uses a fixed generic message. Call the two-argument overload for a specific reason.
            ThrowArgumentException(name, "The given value was invalid");
        }

        [DoesNotReturn]
        public static void ThrowArgumentException(string name, string errorReason)
        {
            // ArgumentException takes the message first and the parameter name second.
            throw new ArgumentException(errorReason, name);
        }

        [DoesNotReturn]
        public static void ThrowArgumentNullException(string name)
        {
            throw new ArgumentNullException(name);
        }

        [DoesNotReturn]
        public static void ThrowInvalidOperationException(string message)
        {
            throw new InvalidOperationException(message);
        }
    }
}
