/*
 * Extension forms of the string null checks; they can be called on a null reference because
 * extension methods are static calls.
 */
namespace Dorvania.Infrastructure.Extensions
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string? value) => string.IsNullOrEmpty(value);

        public static bool IsNotNullOrEmpty(this string? value) => !string.IsNullOrEmpty(value);

        public static bool IsNotNullOrWhiteSpace(this string? value) => !string.IsNullOrWhiteSpace(value);
    }
}
