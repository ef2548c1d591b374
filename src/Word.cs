/*
 * Holds exactly two Bytes, most significant first; a single Byte gets a zero high byte, and zero
 * or more than two Bytes throw. Its string form is the 16 bits in that order, and GetBytes returns
 * the stored array itself, which is the caller's own array when two Bytes were passed.
 */
using System;

namespace CPUSimulation
{
    public class Word
    {
        Byte[] _bytes;
        public Word(Byte[] bytes)
        {
            if (bytes.Length == 0 || bytes.Length > 2)
            {
                throw new ArgumentException("A word must consist of 1 or 2 bytes.");
            }

            // add padding in most significant bits
            if (bytes.Length == 1)
            {
                _bytes = [new Byte("00000000"), bytes[0]];
            }
            else
            {
                _bytes = bytes;
            }
        }
        public int GetByteCount()
        {
            return _bytes.Length;
        }
        public Byte[] GetBytes()
        {
            return _bytes;
        }

        public override string ToString()
        {
            string retVal = "";
            foreach (var b in _bytes)
            {
                foreach (var bit in b.GetBits())
                {
                    retVal += bit.GetValue() ? "1" : "0";
                }
            }
            return retVal;
        }
    }
}
