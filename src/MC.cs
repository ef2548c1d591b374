/*
 * Spreads each memory address across several MemoryBanks, one byte per bank, so a read or write at
 * one address touches that address in every bank. Bank 0 holds the most significant byte. Read
 * joins the banks in order into a binary string of 8 bits per bank, and both Write overloads pad
 * short data with zero bytes at the front so that it lands in the last banks. Int16 addresses are
 * turned into the 16-character binary keys that the banks use.
 */
using System;
using System.Linq;
using System.Text;

namespace CPUSimulation
{
    public class MC
    {
        MemoryBank[] _memoryBanks;
        int _numberOfMemoryBanks;
        int _memoryBankSize;
        public MC(int numberOfMemoryBanks, int memoryBankSize = 1024)
        {
            _numberOfMemoryBanks = numberOfMemoryBanks;
            _memoryBankSize = memoryBankSize;
            // Every slot of every bank starts out referring to this one zero Byte;
            // MemoryBank.Write replaces a slot's entry rather than changing the Byte it held.
            Bit zero = new Bit(false);
            // initialize all bytes to 00000000
            Byte zeroByte = new Byte([zero, zero, zero, zero, zero, zero, zero, zero]);

            _memoryBanks = new MemoryBank[numberOfMemoryBanks];
            for (int i = 0; i < numberOfMemoryBanks; i++)
            {
                Byte[] byteArray = new Byte[memoryBankSize];
                for (int j = 0; j < memoryBankSize; j++)
                {
                    byteArray[j] = zeroByte;
                }
                _memoryBanks[i] = new MemoryBank(byteArray);
            }
        }
        public string Read(Int16 address)
        {
            // Negative addresses throw. With a bank size of 65536, no Int16 is too large, so 0 to
            // 32767 are accepted.
            AddressOkay(address);

            //for each memory bank, read the value at the specified address and combine them into one binary string
            Byte[] retVal = new Byte[_numberOfMemoryBanks];
            for (int i = 0; i < _numberOfMemoryBanks; i++)
            {
                retVal[i] = _memoryBanks[i].Read(new Address(address).ToString());
            }

            if (retVal.Length == 2)
            {
                return new Word(retVal).ToString();
            }  
            else if (retVal.Length == 4)
            {
                // With four banks, bytes 0-1 form the high word and bytes 2-3 the low word, giving
                // a 32-character string.
                return new DWord(
                    new Word(retVal.Take(2).ToArray()),
                    new Word(retVal.Skip(2).Take(2).ToArray())
                    ).ToString();
            }
            else if (retVal.Length == 8)
            {
                return new QWord(
                    new DWord(
                        new Word(retVal.Take(2).ToArray()),
                        new Word(retVal.Skip(2).Take(2).ToArray())
                    ),
                    new DWord(
                        new Word(retVal.Skip(4).Take(2).ToArray()),
                        new Word(retVal.Skip(6).Take(2).ToArray())
                    )
                ).ToString();
            }
            else
            {
                // Only 2, 4 or 8 banks can be read; any other count throws here, after every bank
                // has already been read.
                throw new ArgumentException("Number of memory banks must be between 1 and 8 (inclusive).");
            }
        }
        public void Write(Int16 address, Word data)
        {
            AddressOkay(address);

            Byte[] byteData = data.GetBytes();
            // A Word always holds two bytes, so byteCount is 2. With 2 banks the bytes pass
            // straight through, with 4 or 8 they get leading zero bytes, and 1 bank throws.
            int byteCount = data.GetByteCount();
            Byte[] toWrite;
            if (byteCount < _numberOfMemoryBanks)
            {
                toWrite = GeneratePaddingBytes(byteData, byteCount);
            }
            else if (data.GetByteCount() > _numberOfMemoryBanks)
            {
                throw new ArgumentException($"Data must consist of {_numberOfMemoryBanks} bytes or less.");
            }
            else
            {
                toWrite = byteData;
            }

            for (int i = 0; i < _numberOfMemoryBanks; i++)
            {
                _memoryBanks[i].Write((new Address(address).ToString()), toWrite[i]);
            }
        }
        /// <summary>
        /// Unlike the Int16 overload, this one checks the address only for length, so any
        /// 16-character string, including an address above 32767, is used as the bank key as it
        /// stands.
        /// </summary>
        public void Write(string address, string data)
        {
            if (address.Length != 16)
            {
                throw new ArgumentException("Address must be 16 bits long.");
            }            
            if (data.Length % 8 != 0)
            {
                throw new ArgumentException("Data must be a multiple of 8 bits long.");
            }

            // 8 bits per byte
            int byteCount = data.Length/8;
            if (byteCount > _numberOfMemoryBanks)
            {
                throw new ArgumentException($"Data must consist of {_numberOfMemoryBanks} bytes or less.");
            }
            else if (byteCount < _numberOfMemoryBanks)
            {
                // pad with zeros in most significant bits
                data = data.PadLeft(_numberOfMemoryBanks * 8, '0');
            }

            for (int i = 0; i < _numberOfMemoryBanks; i++)
            {
                // Bank i takes characters i*8 through i*8+7, so the leftmost byte goes to bank 0.
                string substring = data.Substring(i * 8, 8);
                Byte currentBytes = new Byte(substring);
                _memoryBanks[i].Write(address, currentBytes);
            }

        }
        private void AddressOkay(Int16 address)
        {
            if (address < 0 || address >= _memoryBankSize)
            {
                throw new ArgumentOutOfRangeException("address", $"Received {address}. Address must be between 0 and {_memoryBankSize - 1}.");
            }
        }

        private Byte[] GeneratePaddingBytes(Byte[] byteData, int byteCount)
        {
            Byte[] retVal;
            // With 8 banks and 2 data bytes, padding is 6: banks 0 to 5 get zero bytes, and banks
            // 6 and 7 get byteData[0] and byteData[1].
            int padding = _numberOfMemoryBanks - byteCount;
            retVal = new Byte[_numberOfMemoryBanks];
            for (int i = 0; i < _numberOfMemoryBanks; i++)
            {
                if (i < padding)
                {
                    Bit zero = new Bit(false);
                    retVal[i] = new Byte([zero, zero, zero, zero, zero, zero, zero, zero]); // 8 zero bits per byte
                }
                else
                {
                    retVal[i] = byteData[i - padding];
                }
            }

            return retVal;
        }
    }
}
