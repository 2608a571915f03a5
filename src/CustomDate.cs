/*
 * Converts UTC time to and from whole seconds after a fixed reference start, and to day, week and
 * month counts. Now adds timeShift during conversion, while the day boundaries shift first and
 * then convert without it, so the offset counts once either way.
 */
using System;
using System.Globalization;

namespace Sellerix.Common
{
    public static class CustomDate
    {
        /// <summary>
        /// Milliseconds added to every shifted conversion; DateTimeFromSeconds subtracts it so a
        /// value from Now maps back to the real UTC time.
        /// </summary>
        public static long timeShift;
        private static readonly DateTime StartDateTime = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static int Now => SecondsSinceReferenceDate(DateTime.UtcNow);
        public static double RealNow => TimeSpanSinceReferenceDate(DateTime.UtcNow.Ticks).TotalSeconds;

        private static DateTime FixedNow => DateTime.UtcNow.AddMilliseconds(timeShift);

        public static int BeginOfNextDay
        {
            get
            {
                // A positive shift near midnight can already land on the next day.
                var tomorrow = FixedNow.AddDays(1).Date;
                return SecondsSinceReferenceTicksNoShift(tomorrow.Ticks);
            }
        }

        public static int BeginOfDay
        {
            get
            {
                var toDay = FixedNow.Date;
                return SecondsSinceReferenceTicksNoShift(toDay.Ticks);
            }
        }

        /// <summary>
        /// One second before the next day's start, i.e. the last whole second of the current
        /// shifted day.
        /// </summary>
        public static int EndOfDay => BeginOfNextDay - 1;

        [Obsolete("Replaced by TotalDays.")]
        public static int Days
        {
            get
            {
                var toDay = FixedNow.Date;
                return new TimeSpan(toDay.Ticks).Days;
            }
        }

        [Obsolete("Replaced by TotalWeeks.")]
        public static int Weeks
        {
            get
            {
                var today = DateTime.UtcNow;
                return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(today, CalendarWeekRule.FirstDay, DayOfWeek.Monday) * today.Year;
            }
        }

        [Obsolete("Replaced by TotalMonths.")]
        public static int Month
        {
            get
            {
                var today = DateTime.UtcNow;
                return today.Month * today.Year;
            }
        }

        public static int TotalDays => GetDaysCount(DateTime.UtcNow);

        public static int TotalWeeks => GetWeeksCount(DateTime.UtcNow);

        public static int TotalMonths => GetMonthsCount(DateTime.UtcNow);

        public static int SecondsSinceReferenceDate(DateTime date) => SecondsSinceReferenceTicks(date.Ticks);

        public static int SecondsSinceReferenceTicks(long ticks) => (int) TimeSpanSinceReferenceDate(ticks).TotalSeconds;

        private static TimeSpan TimeSpanSinceReferenceDate(long ticks) => new TimeSpan(ticks - StartDateTime.Ticks + timeShift * TimeSpan.TicksPerMillisecond);

        public static int SecondsSinceReferenceTicksNoShift(long ticks) => (int) TimeSpanSinceReferenceDateNoShift(ticks).TotalSeconds;

        private static TimeSpan TimeSpanSinceReferenceDateNoShift(long ticks) => new TimeSpan(ticks - StartDateTime.Ticks);

        public static DateTime DateTimeFromSeconds(int seconds) => StartDateTime.AddMilliseconds(-timeShift).AddSeconds(seconds);

        /// <summary>
        /// Counts whole days from DateTime.MinValue to the shifted date; the time of day is dropped
        /// by Date.
        /// </summary>
        public static int GetDaysCount(DateTime toDate) =>  new TimeSpan(toDate.AddMilliseconds(timeShift).Date.Ticks).Days;

        /// <summary>
        /// Rounds partial weeks up: 8 days after DateTime.MinValue gives ceil(8/7) = 2, and
        /// MinValue itself gives 0.
        /// </summary>
        public static int GetWeeksCount(DateTime toDate) => (int)Math.Ceiling((toDate - DateTime.MinValue).TotalDays / 7.0);
        /// <summary>
        /// Counts months with year 1 as the base, e.g. year 3 month 2 gives (3 - 1) * 12 + 2 = 26.
        /// </summary>
        public static int GetMonthsCount(DateTime toDate) => ((toDate.Year - DateTime.MinValue.Year) * 12) + toDate.Month;
    }
}
