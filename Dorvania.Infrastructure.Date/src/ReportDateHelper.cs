/*
 * Computes reporting periods relative to the date supplied by an injected IClock: year, quarter
 * and financial year to date, plus the previous quarter, calendar year and financial year. Period
 * starts come from FirstOfThisQuarter, FirstOfLastQuarter and CurrentFinancialYearStartDate. Each
 * end is either today or the start of the current period. When inclusive is true,
 * CorrectForInclusivity moves that end back one day so it falls on the last day of the previous
 * period. Dates are built by LeapYearSafeConstructDate, which rolls an overlong day forward
 * instead of throwing.
 */
using System;

namespace Dorvania.Infrastructure.Date
{
    /// <summary>
    /// Provides functionality for dealing with dates in reports.
    /// </summary>
    public class ReportDateHelper
    {
        private static readonly TimeSpan OneDay = new TimeSpan(1, 0, 0, 0);

        private readonly IClock _clock;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportDateHelper"/> class.
        /// </summary>
        /// <param name="clock">The clock.</param>
        public ReportDateHelper(IClock clock)
        {
            _clock = clock;
        }

        public DateRange YearToDate()
        {
            return new DateRange(new DateTime(_clock.Today.Year, 1, 1), _clock.Today);
        }

        public DateRange QuarterToDate()
        {
            return new DateRange(FirstOfThisQuarter(), _clock.Today);
        }

        public DateRange LastQuarter(bool inclusive)
        {
            return new DateRange(FirstOfLastQuarter(), CorrectForInclusivity(FirstOfThisQuarter(), inclusive));
        }

        public DateRange LastYear(bool inclusive)
        {
            DateTime currentDate = _clock.Today;

            return new DateRange(
                new DateTime(currentDate.Year - 1, 1, 1),
                CorrectForInclusivity(new DateTime(currentDate.Year, 1, 1), inclusive));
        }

        public DateRange FinancialYearToDate(int financialYearMonth, int financialYearDay)
        {
            return new DateRange(CurrentFinancialYearStartDate(financialYearMonth, financialYearDay), _clock.Today);
        }

        public DateRange LastFinancialYear(int financialYearMonth, int financialYearDay, bool inclusive)
        {
            DateTime thisFinancialYearStart = CurrentFinancialYearStartDate(financialYearMonth, financialYearDay);
            return new DateRange(
                OneYearAgo(thisFinancialYearStart.Year, thisFinancialYearStart.Month, thisFinancialYearStart.Day),
                CorrectForInclusivity(thisFinancialYearStart, inclusive));
        }

        private DateTime CurrentFinancialYearStartDate(int financialYearMonth, int financialYearDay)
        {
            DateTime currentDate = _clock.Today;
            try
            {
                DateTime financialYearStartForThisCalendarYear =
                    LeapYearSafeConstructDate(currentDate.Year, financialYearMonth, financialYearDay);

                // The comparison is strict: when today is exactly the financial year start, this
                // branch is skipped and the start one year earlier is returned.
                if (financialYearStartForThisCalendarYear < currentDate)
                {
                    return financialYearStartForThisCalendarYear;
                }

                return OneYearAgo(currentDate.Year, financialYearMonth, financialYearDay);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    $"Error getting CurrentFinancialYearStartDate (today={currentDate} {financialYearMonth}, {financialYearDay})",
                    ex);
            }
        }

        private DateTime FirstOfThisQuarter()
        {
            var currentDate = _clock.Today;
            // Gives how many months today sits past its quarter's first month: month 5 gives 7 % 3
            // = 1, so the quarter starts in month 4; months 1, 4, 7 and 10 give 0.
            int monthsAfterQuarterStart = (_clock.Today.Month + 2) % 3;
            int firstOfThisQuarterMonth = currentDate.Month - monthsAfterQuarterStart;

            return LeapYearSafeConstructDate(currentDate.Year, firstOfThisQuarterMonth, 1);
        }

        private DateTime FirstOfLastQuarter()
        {
            DateTime firstOfThisQuarter = FirstOfThisQuarter();
            int year = firstOfThisQuarter.Year;
            int month = firstOfThisQuarter.Month - 3;
            // Only a quarter starting in January goes below 1, so the previous quarter is October
            // of the year before.
            if (month < 1)
            {
                year--;
                month = 10;
            }

            return new DateTime(year, month, 1);
        }

        private static DateTime OneYearAgo(int year, int month, int day)
        {
            DateTime date = LeapYearSafeConstructDate(year, month, day);
            // A 29 February start lands on 28 February, since AddYears clamps to the month's
            // length.
            return date.AddYears(-1);
        }

        private static DateTime CorrectForInclusivity(DateTime date, bool inclusive)
        {
            if (inclusive)
            {
                return date - OneDay;
            }

            return date;
        }

        private static DateTime LeapYearSafeConstructDate(int year, int month, int day)
        {
            // Adds the parts to 1 January of year 1 instead of calling the constructor, so a day
            // past the month's end rolls into the next month: month 2, day 29 in a non-leap year
            // gives 1 March rather than an exception.
            DateTime result = DateTime.MinValue;
            result = result.AddYears(year - 1);
            result = result.AddMonths(month - 1);
            result = result.AddDays(day - 1);

            return result;
        }
    }
}
