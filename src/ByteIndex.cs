/*
 * Tests or sets one flag of the byte-sized ByteIndex set, chosen by position.
 */
using System;

namespace Sellerix.Common
{
    public static class ByteIndexExt
    {
        public static bool ContainsIndex(this ByteIndex from, byte index)
        {
            // GetValues lists values in ascending numeric order, so position 0 is None, which
            // every value contains, and 3 is Third; positions past 8 make GetValue throw.
            var filter = (ByteIndex)Enum.GetValues(typeof(ByteIndex)).GetValue(index);
            return (from & filter) == filter;
        }
        public static ByteIndex AddIndex(this ByteIndex from, byte index)
        {
            var filter = (ByteIndex)Enum.GetValues(typeof(ByteIndex)).GetValue(index);
            from |= filter;
            return from;
        }
    }

    [Flags]
    public enum ByteIndex : byte
    {
        First   = 0b_0000_0001,
        Second  = 0b_0000_0010,
        Third   = 0b_0000_0100,
        Fourth  = 0b_0000_1000,
        Fifth   = 0b_0001_0000,
        Sixth   = 0b_0010_0000,
        Seventh = 0b_0100_0000,
        Eighth  = 0b_1000_0000,
        None    = 0b_0000_0000
    }
}
