/*
 * Builds TimeSpans from integers with chained extension calls and tests whether a DateTime lies
 * within two bounds. IsBetween wraps the value in a DatetimeComparison and hands it the bounds by
 * reference.
 */
using System;

namespace Dorvania.Infrastructure.Date
{
    public static class DateTimeExtensions
    {
        public static TimeSpan Milliseconds(this int asInt)
        {
            return TimeSpan.FromMilliseconds(asInt);
        }

        public static TimeSpan Seconds(this int asInt)
        {
            return TimeSpan.FromSeconds(asInt);
        }

        public static TimeSpan Minutes(this int asInt)
        {
            return TimeSpan.FromMinutes(asInt);
        }

        public static TimeSpan Hours(this int asInt)
        {
            return TimeSpan.FromHours(asInt);
        }

        /// <summary>
        /// Adds the two spans, so 1.Hours().And(30.Minutes()) gives 01:30:00.
        /// </summary>
        public static TimeSpan And(this TimeSpan timeSpan, TimeSpan timeSpanToAdd)
        {
            return timeSpan.Add(timeSpanToAdd);
        }

        public static bool IsBetween(this DateTime dateTime, DateTime one, DateTime two)
        {
            // Bounds may be given in either order; both ends are inclusive.
            return new DatetimeComparison(dateTime).Between(ref one, ref two);
        }
    }

    public struct DatetimeComparison
    {
        private readonly DateTime _dateTime;

        public DatetimeComparison(DateTime dateTime)
        {
            _dateTime = dateTime;
        }

        /// <summary>
        /// Picks the lower bound by comparing the two bounds first. For example, with one at 10:00
        /// and two at 09:00 the first branch runs, so 09:30 matches. The ref bounds are only read,
        /// never assigned.
        /// </summary>
        public bool Between(ref DateTime one, ref DateTime two)
        {
            if (one > two)
            {
                return _dateTime >= two && _dateTime <= one;
            }

            if (one < two)
            {
                return _dateTime <= two && _dateTime >= one;
            }

            // Equal bounds match only that exact instant.
            return _dateTime == one && _dateTime == two;
        }
    }
}
