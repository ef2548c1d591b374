using System;
using System.Linq;

namespace CPUSimulation
{
    /// <summary>
    /// A 16-bit address stored as a high and a low Byte. ToString gives 16 binary characters with
    /// the high bits first.
    /// </summary>
    public class Address
    {
        Byte _highByte;
        Byte _lowByte;
        public Address(Byte highByte, Byte lowByte)
        {
            _highByte = highByte;
            _lowByte = lowByte;
        }
        public Address(Int16 address)
        {
            // Taking the two's-complement bits means a negative short such as -1 becomes
            // "1111111111111111".
            byte high = (byte)((address >> 8) & 0xFF);  // Upper bits of the address
            byte low = (byte)(address & 0xFF);   // Lower bits of the address
            _highByte = new Byte(GetBitsFromByte(high));
            _lowByte = new Byte(GetBitsFromByte(low));
        }
        public Address(string address)
        {
            if (address.Length != 16)
            {
                throw new ArgumentException("Address string must be exactly 16 characters long.");
            }

            // copy high bits from string and create a new Byte out of it
            Bit[] highBits = new Bit[8];
            for (int i = 0; i < 8; i++)
            {
                // Characters other than '1' become zero, so invalid text is not rejected.
                highBits[i] = new Bit(address[i] == '1');
            }
            _highByte = new Byte(highBits);

            // copy low bits from string and create a new Byte out of it
            Bit[] lowBits = new Bit[8];
            for (int i = 0; i < 8; i++)
            {
                lowBits[i] = new Bit(address[i + 8] == '1');
            }
            _lowByte = new Byte(lowBits);


        }
        private Bit[] GetBitsFromByte(byte value)
        {
            Bit[] bits = new Bit[8];
            for (int i = 0; i < 8; i++)
            {
                // Fills from the right so that bits[0] is the most significant bit, for example 5
                // becomes 00000101.
                bits[7 - i] = new Bit((value & (1 << i)) != 0); // Extract bits for high/low parts
            }

            return bits;
        }
        public override string ToString()
        {
            string returnValue = "";
            foreach (var bit in _highByte.GetBits())
            {
                returnValue += bit.GetValue() ? "1" : "0";
            }
            foreach (var bit in _lowByte.GetBits())
            {
                returnValue += bit.GetValue() ? "1" : "0";
            }
            return returnValue;
        }


    }
}
