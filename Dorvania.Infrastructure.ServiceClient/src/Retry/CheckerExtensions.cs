/*
 * Lets two response checkers be combined fluently as left.And(right) or left.Or(right); each call
 * wraps both sides in a new combining checker.
 */
using Dorvania.Infrastructure.ServiceClient.Retry.Checking;

namespace Dorvania.Infrastructure.ServiceClient.Retry
{
    public static class CheckerExtensions
    {
        public static ICheckResponse And(this ICheckResponse left, ICheckResponse right)
        {
            return new AndErrorResponseChecker(left, right);
        }

        public static ICheckResponse Or(this ICheckResponse left, ICheckResponse right)
        {
            return new OrErrorResponseChecker(left, right);
        }
    }
}
