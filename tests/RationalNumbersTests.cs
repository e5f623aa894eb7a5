/*
 * Checks the rational-numbers quiz's answer input and its field reset. Keys are fed through
 * GraphicalTextInput.KeyChar while vvod_otvet1 runs on another thread.
 */
using RationalNumbers.Quiz;
using Xunit;

namespace QuizTests
{
    public class RationalNumbersTests
    {
        public RationalNumbersTests() { Runtime.Start(); }

        static void Type(string keys) { Runtime.Type(() => GraphicalTextInput.KeyChar, c => GraphicalTextInput.KeyChar = c, keys); }

        [Fact]
        public void AnswerInputMapsLettersTurnsPeriodsToCommasAndNeedsTextBeforeEnter()
        {
            GraphicalTextInput.KeyChar = Runtime.Consumed;
            var answer = Runtime.Run(() => GraphicalTextInput.vvod_otvet1(""));
            Type("\r");
            Assert.False(answer.IsCompleted);
            // z becomes ∞, the period becomes a comma, and backspace removes the a, which gives
            // "∞1,5".
            Type("z1.5a\b\r");
            Assert.True(answer.Wait(10000));
            Assert.Equal("∞1,5", answer.Result);
        }

        [Fact]
        public void ResetKeepsTheTablesItFinds()
        {
            // The first reset makes sure that tema exists before its entry is written.
            GraphicalTextInput.ResetFields();
            GraphicalTextInput.tema.NullBasedArray[0] = "Сложение дробей";
            GraphicalTextInput.Mark = "5";
            GraphicalTextInput.ResetFields();
            Assert.Equal("Сложение дробей", GraphicalTextInput.tema.NullBasedArray[0]);
            Assert.Equal("", GraphicalTextInput.Mark);
        }
    }
}
