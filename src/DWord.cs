/*
 * Pairs two Words as a 32-bit value; its string is the high word's 16 bits followed by the low
 * word's.
 */
namespace CPUSimulation
{
    public class DWord
    {
        Word _highWord;
        Word _lowWord;
        public DWord(Word highWord, Word lowWord)
        {
            _highWord = highWord;
            _lowWord = lowWord;
        }
        public override string ToString()
        {
            return _highWord.ToString() + _lowWord.ToString();
        }
    }
}
