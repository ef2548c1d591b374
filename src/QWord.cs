/*
 * Pairs two DWords as a 64-bit value for 8-bank memory; its string is the high half's 32 bits
 * followed by the low half's.
 */
namespace CPUSimulation
{
    public class QWord
    {
        DWord _highDWord;
        DWord _lowDWord;
        public QWord(DWord highDWord, DWord lowDWord)
        {
            _highDWord = highDWord;
            _lowDWord = lowDWord;
        }
        public override string ToString()
        {
            return _highDWord.ToString() + _lowDWord.ToString();
        }
    }
}
