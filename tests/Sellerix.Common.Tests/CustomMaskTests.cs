/*
 * Checks CustomMask single-bit helpers at the sign bit of int and long. It also checks the packing
 * helpers, which split a value into parts with the most significant part first and join them back.
 * Joined results come out negative when the first part has its high bit set. The long-to-short
 * split keeps only the low 15 bits of each 16-bit group.
 */
using Xunit;

namespace Sellerix.Common.Tests
{
    public class CustomMaskTests
    {
        [Fact]
        public void IntBitsIncludingSignBit()
        {
            // Bit 31 is the sign bit. Setting it on zero gives int.MinValue, and clearing it from
            // -1, where every bit is set, gives int.MaxValue.
            Assert.Equal(int.MinValue, CustomMask.SetBit(0, 31));
            Assert.Equal(int.MaxValue, CustomMask.UnsetBit(-1, 31));
            Assert.True(CustomMask.BitIsSet(int.MinValue, 31));
            Assert.False(CustomMask.BitIsSet(int.MaxValue, 31));
        }

        [Fact]
        public void LongBitsIncludingSignBit()
        {
            Assert.Equal(long.MinValue, CustomMask.SetBit(0L, 63));
            Assert.Equal(long.MaxValue, CustomMask.UnsetBit(-1L, 63));
            Assert.True(CustomMask.BitIsSet(long.MinValue, 63));
            Assert.False(CustomMask.BitIsSet(long.MaxValue, 63));
        }

        [Fact]
        public void PackingRoundTripsHighByteFirst()
        {
            CustomMask.ShortToByteByte(0x1234, out var s1, out var s2);
            Assert.Equal(new byte[] { 0x12, 0x34 }, new[] { s1, s2 });
            Assert.Equal(0x1234, CustomMask.ByteByteToShort(s1, s2));

            CustomMask.IntToByteByteByteByte(0x12345678, out var b, out var b1, out var b2, out var b3);
            Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78 }, new[] { b, b1, b2, b3 });
            Assert.Equal(0x12345678, CustomMask.ByteByteByteByteToInt(b, b1, b2, b3));

            CustomMask.LongToShortShortShortShort(0x0001_0002_0003_0004L, out var l, out var l1, out var l2, out var l3);
            Assert.Equal(new short[] { 1, 2, 3, 4 }, new[] { l, l1, l2, l3 });
            Assert.Equal(0x0001_0002_0003_0004L, CustomMask.ShortShortShortShortToLong(l, l1, l2, l3));
        }

        [Fact]
        public void FirstByteFrom0x80GivesNegativeValues()
        {
            // 0x80 then 0x01 join to 0x8001, which as a signed short is 0x8001 - 0x10000 = -32767.
            Assert.Equal(-32767, CustomMask.ByteByteToShort(0x80, 0x01));
            Assert.Equal(-2, CustomMask.ByteByteByteByteToInt(0xFF, 0xFF, 0xFF, 0xFE));
        }

        [Fact]
        public void LongToShortsDropsTopBitOfEachGroup()
        {
            CustomMask.LongToShortShortShortShort(unchecked((long)0xFFFF_8001_7FFF_8000UL), out var b, out var b1, out var b2, out var b3);

            // The groups 0xFFFF, 0x8001, 0x7FFF and 0x8000 each lose bit 15, which leaves 0x7FFF,
            // 0x0001, 0x7FFF and 0x0000.
            Assert.Equal(new short[] { 0x7FFF, 0x0001, 0x7FFF, 0x0000 }, new[] { b, b1, b2, b3 });
        }
    }
}
