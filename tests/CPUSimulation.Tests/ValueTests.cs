/*
 * Checks that Address, DWord and QWord print their bits highest first, and that each value type
 * refuses strings or arrays of the wrong length or with characters other than 0 and 1.
 */
using System;
using Xunit;

namespace CPUSimulation.Tests
{
    public class ValueTests
    {
        [Fact]
        public void ValuesGiveTheirBitsHighFirst()
        {
            Word high = new Word([new Byte("00000001"), new Byte("00000010")]);
            // This word has a single byte, so it prints padded to 16 bits: 0000000010000000.
            Word low = new Word([new Byte("10000000")]);
            DWord dword = new DWord(high, low);

            // Two's complement gives -1 as sixteen ones.
            Assert.Equal("1111111111111111", new Address((short)-1).ToString());
            Assert.Equal("0111111100000101", new Address((short)0x7F05).ToString());
            Assert.Equal("0111111100000101", new Address("0111111100000101").ToString());
            Assert.Equal("00000001000000100000000010000000", dword.ToString());
            // The high DWord comes first, then the DWord built from two padded one-byte words.
            Assert.Equal("0000000100000010000000001000000000000000100000000000000010000000",
                         new QWord(dword, new DWord(low, low)).ToString());
        }

        [Fact]
        public void WrongLengthsAndCharactersAreRefused()
        {
            Assert.Throws<ArgumentException>(() => new Bit("2"));
            Assert.Throws<ArgumentException>(() => new Bit("01"));
            Assert.Throws<ArgumentException>(() => new Byte("0000000"));
            // A byte takes exactly 8 bits, so 9 are refused.
            Assert.Throws<ArgumentException>(() => new Byte(new Bit[9]));
            // A word takes one or two bytes, so zero and three are refused.
            Assert.Throws<ArgumentException>(() => new Word([]));
            Assert.Throws<ArgumentException>(() => new Word([new Byte("00000000"), new Byte("00000000"), new Byte("00000000")]));
            // An address needs 16 bits; this one has 15.
            Assert.Throws<ArgumentException>(() => new Address("011111110000010"));
        }
    }
}
