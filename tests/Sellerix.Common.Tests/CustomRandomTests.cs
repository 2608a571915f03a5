/*
 * Draws from each CustomRandom overload 200 times and checks every result lies from min inclusive
 * to max exclusive. It then checks that the byte, short and int overloads throw
 * ArgumentOutOfRangeException when min exceeds max.
 */
using System;
using Xunit;

namespace Sellerix.Common.Tests
{
    public class CustomRandomTests
    {
        [Fact]
        public void EveryOverloadStaysWithinMinInclusiveMaxExclusive()
        {
            for (var i = 0; i < 200; i++)
            {
                // The casts pick the byte and short overloads. InRange bounds are inclusive, so
                // the upper bound given is max - 1.
                Assert.InRange(CustomRandom.RandomRange((byte)2, (byte)5), 2, 4);
                Assert.InRange(CustomRandom.RandomRange((short)-3, (short)3), -3, 2);
                Assert.InRange(CustomRandom.RandomRange(-10, 10), -10, 9);
                Assert.InRange(CustomRandom.Next(5), 0, 4);
                // The bounds are floats, and the result is checked against the same half-open
                // range.
                var single = CustomRandom.RandomRangeDouble(1.5f, 2.5f);
                Assert.True(single >= 1.5 && single < 2.5, $"{single}");
                var real = CustomRandom.RandomRange(-1.0, 1.0);
                Assert.True(real >= -1.0 && real < 1.0, $"{real}");
                // The parameterless overload draws from 0 up to but not including 1.
                var unit = CustomRandom.RandomRange();
                Assert.True(unit >= 0.0 && unit < 1.0, $"{unit}");
            }
        }

        [Fact]
        public void MinAboveMaxThrows()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => CustomRandom.RandomRange((byte)5, (byte)2));
            Assert.Throws<ArgumentOutOfRangeException>(() => CustomRandom.RandomRange((short)5, (short)2));
            Assert.Throws<ArgumentOutOfRangeException>(() => CustomRandom.RandomRange(5, 2));
        }
    }
}
