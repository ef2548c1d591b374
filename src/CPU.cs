/*
 * Builds a memory controller, fills every address with random data, and loads a hex program into
 * consecutive addresses from 0x7F00 (32512). It then writes two test values and prints the first
 * 16 program locations in hex. The controller lives in a static field that
 * InitilizeMemoryController sets, so that call has to come before any Read or Write in Main. The
 * bank count sets how wide each address is: with 2 banks, one address holds 16 bits, one byte per
 * bank.
 */
using System;
using System.Linq;

namespace CPUSimulation
{
    public class CPU
    {
        private static MC _memoryController;

        public static void Main(string[] args)
        {
            InitilizeMemoryController();

            // load program by splitting by ';' string into an array of byte strings and write each into memory
            string[] byteStrings = _program.Split(';');
            short programCounter = Utils.HexStringToInt16("7F00");
            for (int i = 0; i < byteStrings.Length; i++)
            {
                // Program byte i goes to 32512 + i, so the third byte lands at 0x7F02; the sum is
                // an int and is cast back to short.
                short location = (short)(programCounter + i);
                string byteString = byteStrings[i];
                // A trailing ';' leaves an empty piece, and a stray space makes a piece three
                // characters long; either one throws and stops loading.
                if (byteString.Length != 2)
                {
                    throw new ArgumentException("Byte string length must be 2. Invalid byte string: " + byteString);
                }
                Byte instructionAsBits = new Byte(Utils.HexStringToBinaryString(byteString));
                // The program byte becomes the low byte of a word whose high byte is zero. With 2
                // banks, bank 0 gets 00000000 and bank 1 gets the program byte, so "D8" is stored
                // as 0x00D8.
                Word data = new Word(new Byte[] { new Byte("00000000"), instructionAsBits });
                _memoryController.Write(location, data);
            }

            // setup wrapping test memory locations
            _memoryController.Write("0000000000000001", "0000000011110000");
            _memoryController.Write("0000000000000010", "1111000000001111");

            // display memory contents - first 32 bytes
            for (int i = 0; i < 16; i++)
            {
                short location = (short)(programCounter + i);
                // Read returns one binary string covering every bank, e.g. "0000000011011000",
                // which prints as "00D8".
                string stringData = Utils.BinaryStringToHexString(_memoryController.Read(location));
                Console.WriteLine("Data read from address " +
                                  Utils.BinaryStringToHexString(new Address(location).ToString()) +
                                  ": " + stringData);
            }
        }

        private static void InitilizeMemoryController()
        {
            // The MC constructor sets every bank address to zero, and the loop below overwrites
            // each address with random data.
            _memoryController = new MC(numberOfMemoryBanks, memoryBankSize: memoryBankSize);

            // For i of 32768 and above, the cast to short turns negative, but Address keeps the
            // 16-bit pattern: 40000 becomes -25536 and still maps to "1001110001000000". The
            // string Write overload does no range check, so these addresses are filled too.
            for (int i = 0; i < memoryBankSize; i++)
            {
                if (numberOfMemoryBanks == 2)
                {
                    // Data width follows the bank count, one byte per bank: 16 bits for 2 banks,
                    // 32 for 4 and 64 for 8.
                    Word randomData = Utils.GenerateRandomWord(numberOfMemoryBanks);
                    _memoryController.Write(new Address((short)(i)).ToString(), randomData.ToString());
                }
                else if (numberOfMemoryBanks == 4)
                {
                    DWord randomData = new DWord(Utils.GenerateRandomWord(2), Utils.GenerateRandomWord(2));
                    _memoryController.Write(new Address((short)(i)).ToString(), randomData.ToString());
                }
                else if (numberOfMemoryBanks == 8)
                {
                    QWord randomData = new QWord(
                        new DWord(Utils.GenerateRandomWord(2), Utils.GenerateRandomWord(2)),
                        new DWord(Utils.GenerateRandomWord(2), Utils.GenerateRandomWord(2))
                    );
                    _memoryController.Write(new Address((short)(i)).ToString(), randomData.ToString());
                }
                else
                {
                    // Any other count, such as 1 or 3, throws at the first address, after the
                    // controller has already been built.
                    throw new ArgumentException("Number of memory banks must be between 1 and 8 (inclusive).");
                }
                
            }
        }
        // program bytes in hex, separated by ';'
        static string _program =            "D8;58;A0;7F;8C;12;D0;A9;A7;8D;11;D0;8D;13;D0;C9;DF;F0;13;C9;9B;F0;03;C8;10;0F;A9;DC;20;EF;FF;A9;8D;" +
                                            "20;EF;FF;A0;01;88;30;F6;AD;11;D0;10;FB;AD;10;D0;99;00;02;20;EF;FF;C9;8D;D0;D4;A0;FF;A9;00;AA;0A;85;2B;" +
                                            "C8;B9;00;02;C9;8D;F0;D4;C9;AE;90;F4;F0;F0;C9;BA;F0;EB;C9;D2;F0;3B;86;28;86;29;84;2A;B9;00;02;49;B0;C9;" +
                                            "0A;90;06;69;88;C9;FA;90;11;0A;0A;0A;0A;A2;04;0A;26;28;26;29;CA;D0;F8;C8;D0;E0;C4;2A;F0;97;24;2B;50;" +
                                            "10;A5;28;81;26;E6;26;D0;B5;E6;27;4C;44;FF;6C;24;00;30;2B;A2;02;B5;27;95;25;95;23;CA;D0;F7;D0;14;A9;8D;" +
                                            "20;EF;FF;A5;25;20;DC;FF;A5;24;20;DC;FF;A9;BA;20;EF;FF;A9;A0;20;EF;FF;A1;24;20;DC;FF;86;2B;A5;24;C5;28;" +
                                            "A5;25;E5;29;B0;C1;E6;24;D0;02;E6;25;A5;24;29;07;10;C8;48;4A;4A;4A;4A;20;E5;FF;68;29;0F;09;B0;C9;BA;90;" +
                                            "02;69;06;2C;12;D0;30;FB;8D;12;D0;60;00;00;00;0F;00;FF;00;00";
        public static int numberOfMemoryBanks = 2;              // use 2, 4, or 8 memory banks
        static int memoryBankSize = 65536; // size memory = 2^16
    }
}
