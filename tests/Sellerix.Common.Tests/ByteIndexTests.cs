/*
 * Checks that AddIndex builds the same value as the named flags combined with |. It also checks
 * that index 0 stands for None and adds nothing, and that 9 lies past the accepted range of 0 to
 * 8.
 */
using System;
using Xunit;

namespace Sellerix.Common.Tests
{
    public class ByteIndexTests
    {
        [Fact]
        public void AddIndexThenContainsIndex()
        {
            var flags = ByteIndex.None.AddIndex(1).AddIndex(8);

            Assert.Equal(ByteIndex.First | ByteIndex.Eighth, flags);
            Assert.True(flags.ContainsIndex(1));
            Assert.True(flags.ContainsIndex(8));
            Assert.False(flags.ContainsIndex(2));
        }

        [Fact]
        public void IndexZeroIsNoneAndAddsNothing()
        {
            Assert.True(ByteIndex.None.ContainsIndex(0));
            Assert.Equal(ByteIndex.Third, ByteIndex.Third.AddIndex(0));
        }

        [Fact]
        public void IndexNineThrows()
        {
            // Both the query and the builder reject 9 with IndexOutOfRangeException instead of
            // ignoring it.
            Assert.Throws<IndexOutOfRangeException>(() => ByteIndex.First.ContainsIndex(9));
            Assert.Throws<IndexOutOfRangeException>(() => ByteIndex.First.AddIndex(9));
        }
    }
}
