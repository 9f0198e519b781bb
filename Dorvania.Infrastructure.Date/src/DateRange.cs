/*
 * Represents a span between two DateTime values with value equality, and builds such spans for
 * calendar hours, days, months and years. Contains tests a time or another span against the
 * bounds, and Inclusivity picks which ends are closed. The month helpers chain together:
 * ThisCalendarMonth reads an IClock, BackOneMonth steps a range back, and
 * CalendarMonthsBackFromThisMonth repeats that step to list recent months. The Get...Range
 * builders end one tick before the next period, while GetMonthEnd and the month-stepping helpers
 * end at midnight of the last day.
 */
using System;
using System.Collections.Generic;

namespace Dorvania.Infrastructure.Date
{
    public struct DateRange : IEquatable<DateRange>
    {
        /// <summary>
        /// Selects which bounds Contains treats as closed: All keeps both, Start keeps only the
        /// start (half-open), and End keeps only the finish.
        /// </summary>
        public enum Inclusivity
        {
            All,
            Start,
            End
        }

        public DateTime Start { get; }

        public DateTime Finish { get; }

        /// <summary>
        /// Nothing checks the order of the bounds; if start is later than finish,
        /// Contains(DateTime) returns false for every time.
        /// </summary>
        public DateRange(DateTime start, DateTime finish)
        {
            Start = start;
            Finish = finish;
        }

        public bool Contains(DateTime time, Inclusivity inclusivity = Inclusivity.All)
        {
            switch (inclusivity)
            {
                case Inclusivity.All:
                    return time >= Start && time <= Finish;
                case Inclusivity.Start:
                    return time >= Start && time < Finish;
                case Inclusivity.End:
                    return time > Start && time <= Finish;
                default:
                    throw new ArgumentOutOfRangeException(nameof(inclusivity), inclusivity, null);
            }
        }

        /// <summary>
        /// Checks the other range's start against Start and its finish against Finish, so the
        /// chosen inclusivity applies to those two comparisons; the other range's own ordering is
        /// not checked.
        /// </summary>
        public bool Contains(DateRange time, Inclusivity inclusivity = Inclusivity.All)
        {
            switch (inclusivity)
            {
                case Inclusivity.All:
                    return time.Start >= Start && time.Finish <= Finish;
                case Inclusivity.Start:
                    return time.Start >= Start && time.Finish < Finish;
                case Inclusivity.End:
                    return time.Start > Start && time.Finish <= Finish;
                default:
                    throw new ArgumentOutOfRangeException(nameof(inclusivity), inclusivity, null);
            }
        }

        public override string ToString()
        {
            return string.Format("{0} to {1}", Start, Finish);
        }

        public static IEnumerable<DateRange> CalendarMonthsBackFromThisMonth(
            IClock clock,
            int monthsBack)
        {
            // Builds newest first: index 0 is the current month and each later entry is one month
            // earlier; a monthsBack of zero or less gives an empty list.
            var result = new List<DateRange>();
            DateRange currentMonth = ThisCalendarMonth(clock);
            for (var i = 0; i < monthsBack; i++)
            {
                result.Add(currentMonth);
                currentMonth = BackOneMonth(currentMonth);
            }

            return result;
        }

        public static DateRange BackOneMonth(DateRange input)
        {
            // Both ends move back a month and are snapped to month bounds, so a finish on the 31st
            // still lands on the previous month's last day, because AddMonths clamps to that
            // month's length.
            return new DateRange(
                GetMonthStart(input.Start.AddMonths(-1)),
                GetMonthEnd(input.Finish.AddMonths(-1)));
        }

        public static DateRange ThisCalendarMonth(IClock clock)
        {
            // Finish is midnight at the start of the last day, not the last tick, so Contains with
            // Inclusivity.All leaves out times later on that day.
            return new DateRange(
                GetMonthStart(clock.Today),
                GetMonthEnd(clock.Today));
        }

        public static DateTime GetMonthStart(DateTime timeInMonth)
        {
            return new DateTime(timeInMonth.Year, timeInMonth.Month, 1);
        }

        public static DateTime GetMonthEnd(DateTime timeInMonth)
        {
            // Takes the first of the month, adds one month, then subtracts a day: for February of
            // a leap year that gives the 1st, then 1 March, then 29 February, at midnight.
            var result = new DateTime(timeInMonth.Year, timeInMonth.Month, 1);
            result = result.AddMonths(1);
            return result.AddDays(-1);
        }

        public static DateRange GetHourRange(DateTime timeInMonth)
        {
            // Truncates to the start of the hour and ends one tick before the next hour, so
            // Contains with All covers the whole hour; the new DateTime values have
            // DateTimeKind.Unspecified whatever the input's kind.
            return new DateRange(
                new DateTime(timeInMonth.Year, timeInMonth.Month, timeInMonth.Day, timeInMonth.Hour, 0, 0),
                new DateTime(timeInMonth.Year, timeInMonth.Month, timeInMonth.Day, timeInMonth.Hour, 0, 0).AddHours(1).AddTicks(
                    -1));
        }

        public static DateRange GetDayRange(DateTime timeInMonth)
        {
            // Same pattern per calendar day: from midnight to the last tick of that day.
            return new DateRange(
                new DateTime(timeInMonth.Year, timeInMonth.Month, timeInMonth.Day),
                new DateTime(timeInMonth.Year, timeInMonth.Month, timeInMonth.Day).AddDays(1).AddTicks(-1));
        }

        public static DateRange GetMonthRange(DateTime timeInMonth)
        {
            return new DateRange(
                new DateTime(timeInMonth.Year, timeInMonth.Month, 1),
                new DateTime(timeInMonth.Year, timeInMonth.Month, 1).AddMonths(1).AddTicks(-1));
        }

        public static DateRange GetYearRange(DateTime timeInMonth)
        {
            // Runs from 1 January to one tick before 1 January of the following year.
            return new DateRange(new DateTime(timeInMonth.Year, 1, 1), new DateTime(timeInMonth.Year + 1, 1, 1).AddTicks(-1));
        }

        public bool Equals(DateRange other)
        {
            return Start.Equals(other.Start) && Finish.Equals(other.Finish);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            // Only a boxed DateRange can match; the unboxing cast then reuses the typed Equals.
            return obj is DateRange && Equals((DateRange)obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply by 397 wrap on overflow instead of throwing under
            // checked arithmetic.
            unchecked
            {
                return (Start.GetHashCode() * 397) ^ Finish.GetHashCode();
            }
        }

        public static bool operator ==(DateRange left, DateRange right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(DateRange left, DateRange right)
        {
            return !left.Equals(right);
        }
    }
}
