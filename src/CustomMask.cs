/*
 * Sets, clears and tests single bits, and packs or splits big-endian groups of bytes and shorts,
 * the first argument or out value being the most significant.
 */
namespace Sellerix.Common
{
    public static class CustomMask
    {
        public static long SetBit(long value, int bitIndex)
        {
            // C# masks shift counts to the low six bits for long, so bitIndex should stay in 0 to
            // 63; 64 acts like 0.
            long mask = 1L << bitIndex;
            return value | mask;
        }

        public static long UnsetBit(long value, int bitIndex)
        {
            long mask = 1L << bitIndex;
            return value & ~mask;
        }

        public static int SetBit(int value, int bitIndex)
        {
            // For int the count is masked to five bits, so valid indexes are 0 to 31.
            int mask = 1 << bitIndex;
            return value | mask;
        }

        public static int UnsetBit(int value, int bitIndex)
        {
            var mask = 1 << bitIndex;
            return value & ~mask;
        }

        public static bool BitIsSet(long value, int bitIndex) => (value & 1L << bitIndex) != 0;

        public static bool BitIsSet(int value, int bitIndex) => (value & 1 << bitIndex) != 0;

        /// <summary>
        /// The first byte is the high half, e.g. 0x12 and 0x34 give 0x1234.
        /// </summary>
        public static short ByteByteToShort(byte b, byte b1) => (short) ((b<<8) | b1);

        public static int ByteByteByteByteToInt(byte b, byte b1, byte b2, byte b3) => (b<<24) | (b1<<16) | (b2<<8) | b3;

        public static void ShortToByteByte(short value, out byte b1, out byte b2)
        {
            b2 = (byte) value;
            b1 = (byte) (value >> 8);
        }

        public static void IntToByteByteByteByte(int value, out byte b, out byte b1, out byte b2, out byte b3)
        {
            b3 = (byte) (value       & 0xFF);
            b2 = (byte) ((value >> 8  ) & 0xFF);
            b1 = (byte) ((value >> 16 ) & 0xFF);
            b  = (byte) ((value >> 24 ) & 0xFF);
        }
        
        public static void LongToShortShortShortShort(long value, out short b, out short b1, out short b2, out short b3)
        {
            // Each 16-bit lane keeps only its low 15 bits, so a lane holding 0x8001 yields 1.
            b3 = (short) (value       & 0x7FFF);
            b2 = (short) ((value >> 16  ) & 0x7FFF);
            b1 = (short) ((value >> 32 ) & 0x7FFF);
            b  = (short) ((value >> 48 ) & 0x7FFF);
        }

        public static long ShortShortShortShortToLong(short s, short s1, short s2, short s3) =>
            ((long) s << 48) | ((long) s1 << 32) | ((long) s2 << 16) | s3;
    }
}
