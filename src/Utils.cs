/*
 * Static helpers that produce random test data and convert among Int16 values, binary strings and
 * hex strings. The string converters work four bits per hex digit, with the leftmost character
 * most significant, which matches how Address, Byte and Word order their bits. One shared Random
 * instance supplies every random bit.
 */
using System;
using System.Collections.Generic;

namespace CPUSimulation
{
    public class Utils
    {
        static Random _random = new Random();
        public static Word GenerateRandomWord(int byteCount)
        {
            // Negative counts are treated as 0. A count of 0 yields two zero bytes, 1 yields a
            // zero byte followed by the random one, and more than 2 makes the Word constructor
            // throw.
            if (byteCount < 0)
            {
                byteCount = 0;
            }
            // generate random bytes
            Byte[] bytes = new Byte[byteCount];
            for (int i = 0; i < byteCount; i++)
            {
                bytes[i] = GenerateRandomByte();
            }

            if (byteCount == 1)
            {
                bytes = [new Byte("00000000"), bytes[0]];
            }
            else if (byteCount == 0)
            {
                bytes = [new Byte("00000000"), new Byte("00000000")];
            }

            return new Word(bytes);            
        }
        public static Byte GenerateRandomByte()
        {
            Bit[] bits = new Bit[8];
            for (int j = 0; j < 8; j++)
            {
                // Next(2) returns 0 or 1, so each bit is set with equal chance.
                bits[j] = new Bit(_random.Next(2) == 1);
            }
            return new Byte(bits);
        }

        public static string Int16ToBinaryString(Int16 value)
        {
            // Masking with 0xFFFF turns a negative value into its 16-bit pattern, so -1 becomes
            // 65535 and prints as sixteen 1s.
            return Convert.ToString(value & 0xFFFF, 2).PadLeft(16, '0');
        }

        public static string BinaryStringToHexString(string binaryString)
        {
            Dictionary<string, string> binaryToHex = new Dictionary<string, string>();
            binaryToHex.Add("0000", "0");
            binaryToHex.Add("0001", "1");
            binaryToHex.Add("0010", "2");
            binaryToHex.Add("0011", "3");
            binaryToHex.Add("0100", "4");
            binaryToHex.Add("0101", "5");
            binaryToHex.Add("0110", "6");
            binaryToHex.Add("0111", "7");
            binaryToHex.Add("1000", "8");
            binaryToHex.Add("1001", "9");
            binaryToHex.Add("1010", "A");
            binaryToHex.Add("1011", "B");
            binaryToHex.Add("1100", "C");
            binaryToHex.Add("1101", "D");
            binaryToHex.Add("1110", "E");
            binaryToHex.Add("1111", "F");

            // A group that is not four 0/1 characters is skipped, so the result can have fewer
            // than length/4 digits.
            if (binaryString.Length % 4 != 0)
            {
                throw new ArgumentException("Binary string length must be a multiple of 4.");
            }

            string returnValue = "";
            for (int i = 0; i < binaryString.Length; i+=4)
            {
                string substring = binaryString.Substring(i, 4);
                if (binaryToHex.TryGetValue(substring, out string hex))
                {
                    returnValue += hex;
                }
            }

            return returnValue;
        }

        public static string HexStringToBinaryString(string hexString)
        {
            string returnValue = "";
            // Lower-casing makes "D8" and "d8" both give "11011000". Characters outside 0-9 and
            // a-f add nothing, so the output is not always four times the input length.
            foreach (char hexChar in hexString.ToLower())
            {
                switch (hexChar)
                {
                    case '0': returnValue += "0000"; break;
                    case '1': returnValue += "0001"; break;
                    case '2': returnValue += "0010"; break;
                    case '3': returnValue += "0011"; break;
                    case '4': returnValue += "0100"; break;
                    case '5': returnValue += "0101"; break;
                    case '6': returnValue += "0110"; break;
                    case '7': returnValue += "0111"; break;
                    case '8': returnValue += "1000"; break;
                    case '9': returnValue += "1001"; break;
                    case 'a': returnValue += "1010"; break;
                    case 'b': returnValue += "1011"; break;
                    case 'c': returnValue += "1100"; break;
                    case 'd': returnValue += "1101"; break;
                    case 'e': returnValue += "1110"; break;
                    case 'f': returnValue += "1111"; break;
                }
            }
            return returnValue;
        }
        public static Int16 HexStringToInt16(string hexString)
        {
            if (hexString.Length > 4)
            {
                throw new ArgumentException("Hex string length must be 4 or less.");
            }
            // Parses base 16 into a signed 16-bit value: "7F00" gives 32512, while "8000" through
            // "FFFF" come out negative, e.g. "FFFF" gives -1.
            return Convert.ToInt16(hexString, 16);
        }
    }
}
