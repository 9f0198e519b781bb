/*
 * Shorthands for LINQ and Task.WhenAll: IsEmpty stops after one element, and WhenAll keeps results
 * in the tasks' order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorvania.Infrastructure.Extensions
{
    public static class EnumerableExtensions
    {
        public static bool IsEmpty<T>(this IEnumerable<T> source) => !source.Any();

        public static Task<T[]> WhenAll<T>(this IEnumerable<Task<T>> tasks) => Task.WhenAll(tasks);
    }
}
