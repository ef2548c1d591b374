/*
 * Checks writes through the bit-string and integer overloads of Write, reads back as bit strings,
 * zero padding of narrow values, and refusal of bad addresses and data.
 */
using System;
using Xunit;

namespace CPUSimulation.Tests
{
    public class MCTests
    {
        /// <summary>
        /// The first 8 characters become the high byte and the last 8 the low byte.
        /// </summary>
        static Word MakeWord(string bits) => new Word([new Byte(bits.Substring(0, 8)), new Byte(bits.Substring(8, 8))]);

        [Fact]
        public void WritesAreSplitAcrossTheBanksAndReadBack()
        {
            MC memory = new MC(2, memoryBankSize: 16);
            memory.Write("0000000000000001", "1111000000001111");
            memory.Write(2, MakeWord("1010101001010101"));

            Assert.Equal("1111000000001111", memory.Read(1));
            Assert.Equal("1010101001010101", memory.Read(2));
            // Address 3 was never written, so it reads back as all zeros.
            Assert.Equal("0000000000000000", memory.Read(3));
        }

        [Fact]
        public void NarrowValuesArePaddedInTheHighBanks()
        {
            MC memory = new MC(4, memoryBankSize: 16);
            // With 4 banks a read returns 32 bits, so this 16-bit word comes back with 16 leading
            // zeros.
            memory.Write(5, MakeWord("1100110000110011"));
            // A lone 8-bit value is padded the same way, to 24 zeros then 11111111.
            memory.Write("0000000000000110", "11111111");

            Assert.Equal("00000000000000001100110000110011", memory.Read(5));
            Assert.Equal("00000000000000000000000011111111", memory.Read(6));
        }

        [Fact]
        public void BadAddressesAndDataAreRefused()
        {
            MC memory = new MC(2, memoryBankSize: 16);

            // The address has 15 bits, one short of 16.
            Assert.Throws<ArgumentException>(() => memory.Write("000000000000001", "00000000"));
            // The data has 7 bits, which is not a whole byte.
            Assert.Throws<ArgumentException>(() => memory.Write("0000000000000001", "0000000"));
            // The data has 24 bits, more than the 16 that 2 banks hold.
            Assert.Throws<ArgumentException>(() => memory.Write("0000000000000001", "000000000000000000000000"));
            Assert.Throws<ArgumentOutOfRangeException>(() => memory.Read(-1));
            // With 16 addresses per bank the valid indexes are 0 to 15, so 16 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => memory.Write(16, MakeWord("0000000000000000")));
        }
    }
}
