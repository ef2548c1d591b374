/*
 * Checks conversions between hex strings, binary strings and 16-bit signed integers, and that
 * binary input is refused unless its length is a multiple of four.
 */
using System;
using Xunit;

namespace CPUSimulation.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void ConvertsBetweenHexBinaryAndInt16()
        {
            Assert.Equal("0111111100000000", Utils.HexStringToBinaryString("7f00"));
            Assert.Equal("7F0A", Utils.BinaryStringToHexString("0111111100001010"));
            // FFFF read as a signed 16-bit value is -1.
            Assert.Equal(-1, Utils.HexStringToInt16("FFFF"));
            // -2 in two's complement gives fifteen ones then a zero.
            Assert.Equal("1111111111111110", Utils.Int16ToBinaryString(-2));
        }

        [Fact]
        public void BinaryStringNotInGroupsOfFourIsRefused()
        {
            // Three bits cannot form a full hex digit.
            Assert.Throws<ArgumentException>(() => Utils.BinaryStringToHexString("101"));
        }
    }
}
