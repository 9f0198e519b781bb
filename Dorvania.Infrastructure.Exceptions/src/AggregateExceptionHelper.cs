/*
 * Collects every exception of type T from an AggregateException, walking nested aggregates to any
 * depth and flattening the matches into one list, each match followed by the matches found inside
 * it.
 */
using System;
using System.Collections.Generic;

namespace Dorvania.Infrastructure.Exceptions
{
    public static class AggregateExceptionHelper
    {
        public static List<T> FindAllOfType<T>(this AggregateException ex) where T : Exception
        {
            var result = new List<T>();

            foreach (var innerException in ex.InnerExceptions)
            {
                if (innerException is T innerExceptionAs)
                {
                    result.Add(innerExceptionAs);
                }

                // This test is separate from the type test, so when T is AggregateException a
                // nested aggregate is both added and searched.
                if (innerException is AggregateException innerAgg)
                {
                    var innerResult = innerAgg.FindAllOfType<T>();
                    if (innerResult != null)
                    {
                        result.AddRange(innerResult);
                    }
                }
            }

            return result;
        }
    }
}
