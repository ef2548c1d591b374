/*
 * Runs Main with a chosen bank count while its console output is captured in a StringWriter, then
 * checks the printed lines. RunMain puts the console back and resets the bank count to 2 in a
 * finally block, so the next test starts the same way even when Main throws.
 */
using System;
using System.IO;
using Xunit;

namespace CPUSimulation.Tests
{
    // Main sets the static bank count and Console.Out, so these tests stay in one class and never run in parallel.
    public class CPUTests
    {
        static string[] RunMain(int banks)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            CPU.numberOfMemoryBanks = banks;
            Console.SetOut(output);
            try
            {
                CPU.Main([]);
            }
            finally
            {
                Console.SetOut(console);
                CPU.numberOfMemoryBanks = 2;
            }
            // RemoveEmptyEntries drops the empty piece after the last newline, so the array holds
            // only the printed lines.
            return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void MainPrintsTheProgramsFirstSixteenAddresses()
        {
            string[] lines = RunMain(2);

            // With 2 banks each value prints as 4 hex digits, and line i holds address 7F00 plus
            // i.
            Assert.Equal(16, lines.Length);
            Assert.Equal("Data read from address 7F00: 00D8", lines[0]);
            Assert.Equal("Data read from address 7F07: 00A9", lines[7]);
            Assert.Equal("Data read from address 7F0F: 00C9", lines[15]);
        }

        [Fact]
        public void BankCountSetsTheWidthOfEachValue()
        {
            // Each added bank widens the printed value: 4 banks give 8 hex digits (32 bits), 8
            // banks give 16. A bank count of 3 is refused.
            Assert.Equal("Data read from address 7F00: 000000D8", RunMain(4)[0]);
            Assert.Equal("Data read from address 7F00: 00000000000000D8", RunMain(8)[0]);
            Assert.Throws<ArgumentException>(() => RunMain(3));
        }
    }
}
