/*
 * Stores one Byte per address in a dictionary keyed by the address's 16-character binary string.
 * Reading a key that was neither filled here nor written throws KeyNotFoundException, while
 * writing a new key adds it.
 */
using System;
using System.Collections.Generic;

namespace CPUSimulation
{
    public class MemoryBank
    {
        Dictionary<string, Byte> _bytes;
        public MemoryBank(Byte[] bytes)
        {
            _bytes = new Dictionary<string, Byte>();
            for (int i = 0; i < bytes.Length; i++)
            {
                _bytes[new Address((Int16)i).ToString()] = bytes[i];
            }
        }

        public Byte Read(string address)
        {
            return _bytes[address];
        }

        public void Write(string address, Byte data)
        {
            _bytes[address] = data;
        }
    }
}
