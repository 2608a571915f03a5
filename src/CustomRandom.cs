/*
 * Wraps one shared Random instance for ranged integers and doubles.
 */
using System;

namespace Sellerix.Common
{
    public static class CustomRandom
    {
        private static readonly Random Random = new Random();

        /// <summary>
        /// Next excludes max, so RandomRange(1, 6) returns 1 to 5.
        /// </summary>
        public static int RandomRange(byte min, byte max) => Random.Next(min, max);

        public static int RandomRange(short min, short max) => Random.Next(min, max);

        public static int RandomRange(int min, int max) => Random.Next(min, max);

        public static int Next(int max) => Random.Next(max);

        /// <summary>
        /// Scales a value in [0, 1) linearly onto the span from min toward max.
        /// </summary>
        public static double RandomRangeDouble(float min, float max) => Random.NextDouble() * (max - min) + min;
        public static double RandomRange(double min, double max) => RandomRange() * (max - min) + min;

        public static double RandomRange() => Random.NextDouble();
    }
}
