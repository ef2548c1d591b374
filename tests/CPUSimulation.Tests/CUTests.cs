/*
 * Checks that the program counter steps by one and that going past 0111111111111111 (32767) wraps
 * to 1000000000000000, the 16-bit pattern of -32768.
 */
using Xunit;

namespace CPUSimulation.Tests
{
    public class CUTests
    {
        [Fact]
        public void ProgramCounterStepsAndWrapsToTheNegativeHalf()
        {
            CU.ProgramCounter counter = new CU.ProgramCounter();
            counter.SetValue("0111111111111110");

            counter.Increment();
            Assert.Equal("0111111111111111", counter.GetValue());
            counter.Increment();
            Assert.Equal("1000000000000000", counter.GetValue());
        }
    }
}
