/*
 * Checks CustomDate clocks measured in seconds since 2000-01-01 UTC, plus timeShift, which these
 * tests set in milliseconds. Now, RealNow, the day bounds, GetDaysCount and
 * SecondsSinceReferenceDate move with the shift. The week and month counters and
 * SecondsSinceReferenceTicksNoShift do not. DateTimeFromSeconds takes the shift back off, so
 * conversions still round-trip.
 */
using System;
using Xunit;

namespace Sellerix.Common.Tests
{
    /// <summary>
    /// CustomDate.timeShift is one static field: every CustomDate test sits in this class, so none
    /// runs beside another, and Dispose puts it back to 0 after each.
    /// </summary>
    public class CustomDateTests : IDisposable
    {
        /// <summary>
        /// This is the epoch the expected values are measured from. It is marked UTC so that
        /// subtracting it from DateTimeOffset.UtcNow adds no local offset.
        /// </summary>
        private static readonly DateTime Reference = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public void Dispose() => CustomDate.timeShift = 0;

        [Fact]
        public void NowAndRealNowAreSecondsSince2000PlusTimeShift()
        {
            // The two-second window allows for the clock moving between this read and the
            // CustomDate reads.
            var expected = (DateTimeOffset.UtcNow - Reference).TotalSeconds;
            Assert.InRange(CustomDate.Now, expected - 2, expected + 2);
            Assert.InRange(CustomDate.RealNow, expected - 2, expected + 2);

            // 3,600,000 ms is one hour, so both clocks should read about expected + 3600 within
            // the same two-second window.
            CustomDate.timeShift = 3_600_000;
            Assert.InRange(CustomDate.Now, expected + 3598, expected + 3602);
            Assert.InRange(CustomDate.RealNow, expected + 3598, expected + 3602);
        }

        [Fact]
        public void DayBoundariesFollowShiftedUtcMidnight()
        {
            var midnight = (int)(DateTimeOffset.UtcNow.Date - Reference).TotalSeconds;
            Assert.Equal(midnight, CustomDate.BeginOfDay);
            Assert.Equal(midnight + 86400, CustomDate.BeginOfNextDay);
            Assert.Equal(midnight + 86399, CustomDate.EndOfDay);

            // Two days in milliseconds move BeginOfDay by 2 * 86400. EndOfDay stays one second
            // before the next shifted midnight, so it reads midnight + 3 * 86400 - 1.
            CustomDate.timeShift = 2 * 86_400_000L;
            Assert.Equal(midnight + 2 * 86400, CustomDate.BeginOfDay);
            Assert.Equal(midnight + 3 * 86400 - 1, CustomDate.EndOfDay);
        }

        [Fact]
        public void TotalsEqualCountersForNow()
        {
            Assert.Equal(CustomDate.GetDaysCount(DateTime.UtcNow), CustomDate.TotalDays);
            Assert.Equal(CustomDate.GetWeeksCount(DateTime.UtcNow), CustomDate.TotalWeeks);
            Assert.Equal(CustomDate.GetMonthsCount(DateTime.UtcNow), CustomDate.TotalMonths);
        }

        [Fact]
        public void CountersOnFixedDates()
        {
            // This is 23:00 on the reference day. A one-hour shift carries it past midnight, which
            // lifts its day count from 730119 to 730120.
            var lateEvening = new DateTime(2000, 1, 1, 23, 0, 0, DateTimeKind.Utc);
            // Day 8 of year 1 is exactly seven days after the earliest DateTime. The test expects
            // 1 there and 2 one second later, so a week that has only begun already counts.
            var eighthDay = new DateTime(1, 1, 8);
            var endOfJanuary = new DateTime(1, 1, 31, 23, 0, 0);
            Assert.Equal(730119, CustomDate.GetDaysCount(lateEvening));
            Assert.Equal(104303, CustomDate.GetWeeksCount(lateEvening));
            Assert.Equal(1, CustomDate.GetWeeksCount(eighthDay));
            Assert.Equal(2, CustomDate.GetWeeksCount(eighthDay.AddSeconds(1)));
            Assert.Equal(1, CustomDate.GetMonthsCount(endOfJanuary));
            // Both month expectations fit (year - 1) * 12 + month: 0 * 12 + 1 = 1 and 1999 * 12 +
            // 3 = 23991.
            Assert.Equal(23991, CustomDate.GetMonthsCount(new DateTime(2000, 3, 15)));

            // Days change at shifted midnight; weeks and months use no shift.
            CustomDate.timeShift = 3_600_000;
            Assert.Equal(730120, CustomDate.GetDaysCount(lateEvening));
            Assert.Equal(1, CustomDate.GetWeeksCount(eighthDay));
            Assert.Equal(1, CustomDate.GetMonthsCount(endOfJanuary));
        }

        [Fact]
        public void ConversionRoundTripsWithAndWithoutShift()
        {
            var nextDay = new DateTime(2000, 1, 2, 0, 0, 0, DateTimeKind.Utc);
            Assert.Equal(0, CustomDate.SecondsSinceReferenceDate(Reference));
            Assert.Equal(86400, CustomDate.SecondsSinceReferenceDate(nextDay));
            Assert.Equal(nextDay, CustomDate.DateTimeFromSeconds(86400));

            // With a one-minute shift, the outgoing value is 86400 + 60 = 86460.
            // DateTimeFromSeconds subtracts the same 60 to give nextDay back.
            CustomDate.timeShift = 60_000;
            Assert.Equal(86460, CustomDate.SecondsSinceReferenceDate(nextDay));
            Assert.Equal(nextDay, CustomDate.DateTimeFromSeconds(86460));
            Assert.Equal(86400, CustomDate.SecondsSinceReferenceTicksNoShift(nextDay.Ticks));
        }
    }
}
