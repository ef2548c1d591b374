/*
 * Wraps eight Bits, with index 0 as the most significant bit, which matches the left-to-right
 * order that Address and Word print.
 */
using System;

namespace CPUSimulation
{
    public class Byte
    {
        Bit[] _bits;
        public Byte(Bit[] bits)
        {
            if (bits.Length != 8)
            {
                throw new ArgumentException("A byte must consist of exactly 8 bits.");
            }

            // The caller's array is stored as given, so GetBits returns that same array.
            _bits = bits;
        }
        public Byte(string bitString)
        {
            if (bitString.Length != 8)
            {
                throw new ArgumentException("Bit string must be exactly 8 characters long.");
            }

            _bits = new Bit[8];
            for (int i = 0; i < 8; i++)
            {
                // Any character other than '1', including letters, becomes a 0 bit.
                _bits[i] = new Bit(bitString[i] == '1');
            }
        }

        public Bit[] GetBits()
        {
            return _bits;
        }
    }
}
