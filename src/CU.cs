/*
 * Sets up a control unit's lookup tables: 5-bit opcode strings mapped to sixteen mnemonics, and
 * sixteen 16-bit registers keyed by 4-bit names. It also holds a program counter kept as a signed
 * 16-bit number and exchanged as a 16-character binary string.
 */
using System;
using System.Collections.Generic;

namespace CPUSimulation
{
    public class CU
    {
        Dictionary<string, string> _instructionSet;
        Dictionary<string, Word> _registers;
        int numberOfRegisters = 16;
        public CU(int numberOfMemoryBanks)
        {
            _instructionSet = new Dictionary<string, string>();
            _instructionSet.Add("00000", "NOP");
            _instructionSet.Add("00001", "LOAD");
            _instructionSet.Add("00010", "STORE");
            _instructionSet.Add("00011", "ADD");
            _instructionSet.Add("00100", "SUB");
            _instructionSet.Add("00101", "JUMP");
            _instructionSet.Add("00110", "JUMPIFZERO");
            _instructionSet.Add("00111", "JUMPIFNEG");
            _instructionSet.Add("01000", "AND");
            _instructionSet.Add("01001", "OR");
            _instructionSet.Add("01010", "XOR");
            _instructionSet.Add("01011", "NOT");
            _instructionSet.Add("01100", "SHL");
            _instructionSet.Add("01101", "SHR");
            _instructionSet.Add("01110", "INC");
            _instructionSet.Add("01111", "DEC");

            _registers = new Dictionary<string, Word>();
            Word zero = new Word([new Byte("00000000"), new Byte("00000000")]);
            for (int i = 0; i < numberOfRegisters; i++)
            {
                // The register name is the low four bits of i; 10 gives "00001010" and then
                // "1010". All sixteen entries start out referring to the same zero Word.
                _registers.Add(Convert.ToString((byte) i, 2).PadLeft(8, '0').Substring(4,4), zero);
            }
            
        }

        internal class ProgramCounter
        {
            Int16 _value;
            public ProgramCounter()
            {
                _value = 0;
            }
            public void Increment()
            {
                // In C#'s default unchecked context, 32767 increments to -32768, whose string form
                // is "1000000000000000".
                _value++;
            }  
            public void SetValue(string value)
            {
                // Parses a base-2 string, so a 16-digit value with a leading 1 becomes negative:
                // "1000000000000000" gives -32768, and GetValue turns it back into the same
                // string.
                _value = Convert.ToInt16(value, 2);
            }
            public string GetValue()
            {
                return Utils.Int16ToBinaryString(_value);
            }
        }
    }
}
