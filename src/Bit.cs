/*
 * Holds one boolean bit value, the unit that Byte, Word and every wider value in the simulation
 * are built from.
 */
using System;

namespace CPUSimulation
{
    public class Bit
    {
        bool _value;
        public Bit(bool value = false)
        {
            _value = value;
        }
        public Bit(string bitString)
        {
            // Only the exact strings "0" and "1" pass; an empty string or "10" throws.
            if ((bitString.Length != 1) || bitString != "0" && bitString != "1")
            {
                throw new ArgumentException("Bit string must be '0' or '1'.");
            }

            _value = bitString == "1";
        }
        public bool GetValue()
        {
            return _value;
        }
    }
}
