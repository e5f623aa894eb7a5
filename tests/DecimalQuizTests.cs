/*
 * Drives the decimal quiz's static state directly to check menu movement, mouse clicks, answer
 * checking, answer input, the results pages and reset. Each routine that waits for keys is started
 * through Runtime.Run. The test then waits until Quiz.ch becomes Runtime.Consumed, which shows the
 * routine is reading keys, before it sends Enter or other keys.
 */
using System.Threading;
using DecimalQuiz;
using Xunit;

namespace QuizTests
{
    public class DecimalQuizTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the runtime is started before every test.
        /// </summary>
        public DecimalQuizTests() { Runtime.Start(); }

        /// <summary>
        /// Feeds keys one by one, passing a getter for Quiz.ch and the quiz's own Keypress handler.
        /// </summary>
        static void Type(string keys) { Runtime.Type(() => Quiz.ch, Quiz.Keypress, keys); }

        [Fact]
        public void ArrowKeysMoveTheMenuHighlightAndWrapRound()
        {
            Quiz.men = 1;
            Assert.Equal(1, Quiz.menusl(13));
            // 38 and 40 are the Windows Up and Down key codes. Up from row 1 wraps to row 13, and
            // Down from 13 wraps back to 1.
            Quiz.KeyDown(38);
            Assert.Equal(13, Quiz.menusl(13));
            Quiz.KeyDown(40);
            Assert.Equal(1, Quiz.menusl(13));
            Quiz.KeyDown(40);
            Assert.Equal(2, Quiz.menusl(13));
            Quiz.men = 3;
            // This call fixes the three-row menu before the key is pressed, so Down from row 3
            // wraps to 1.
            Quiz.menu_per(3);
            Quiz.KeyDown(40);
            Assert.Equal(1, Quiz.menu_per(3));
        }

        [Fact]
        public void OnlyALeftClickOnAHoveredRowCountsAsEnterAndOnlyOnce()
        {
            Quiz.ch = Runtime.Consumed;
            Quiz.MouseMove(450, 95, 0);
            Assert.Equal(450, Quiz.mx);
            Assert.Equal(95, Quiz.my);
            // Hovering a row sets the mode 5 in RunQuiz.
            Quiz.mmd = 5;
            // Button 2 is ignored, so ch stays Consumed.
            Quiz.MouseDown(450, 95, 2);
            Assert.Equal(Runtime.Consumed, Quiz.ch);
            Quiz.mmd = 5;
            Quiz.MouseDown(450, 95, 1);
            Assert.Equal('\r', Quiz.ch);
            Quiz.ch = Runtime.Consumed;
            // mmd is not set again here, so a second click is ignored; the first click has used up
            // the hover mode.
            Quiz.MouseDown(450, 95, 1);
            Assert.Equal(Runtime.Consumed, Quiz.ch);
        }

        [Fact]
        public void RightAnswerScoresOneWhateverTheSeparatorAndSpaces()
        {
            Assert.Equal(1, Quiz.otvet("12.5", "12,5", ""));
            // Spaces inside the answer are dropped before the texts are compared.
            Assert.Equal(1, Quiz.otvet("0.75", " 0.7 5", ""));
        }

        [Fact]
        public void WrongAnswerScoresNothingAndWaitsForEnter()
        {
            Quiz.ch = 'a';
            // "12.50" scores 0 even though it equals 12.5 as a number, because the texts are
            // compared and not the values.
            var score = Runtime.Run(() => Quiz.otvet("12.5", "12.50", ""));
            Runtime.WaitUntil(() => Quiz.ch == Runtime.Consumed);
            // The pause shows that otvet is still blocked until Enter is pressed.
            Thread.Sleep(300);
            Assert.False(score.IsCompleted);
            Quiz.Keypress('\r');
            Assert.True(score.Wait(10000));
            Assert.Equal(0, score.Result);
        }

        [Fact]
        public void ResultsShowThirteenRowsAPageThenTheAverageMark()
        {
            for (int run = 1; run <= 14; run++)
            {
                Quiz.tema.NullBasedArray[run - 1] = "Деление десятичных дробей";
                // Topics are stored from index 0 but marks from index 1. Thirteen 4s and one 5
                // give a sum of 57.
                Quiz.otm.NullBasedArray[run] = run == 14 ? 5 : 4;
            }
            Quiz.ch = 'a';
            var average = Runtime.Run(() => { Quiz.ShowResults(14); return Quiz.sum; });
            Runtime.WaitUntil(() => Quiz.ch == Runtime.Consumed);
            // With 14 rows, the first Enter only turns to the second page, so the average is not
            // returned yet.
            Quiz.Keypress('\r');
            Thread.Sleep(1000);
            Assert.False(average.IsCompleted);
            Runtime.WaitUntil(() => { Quiz.Keypress('\r'); return average.Wait(100); });
            // 57 / 14 = 4.07, shown to one decimal.
            Assert.Equal(4.1, average.Result);

            // With no results at all, sum is 0.
            var none = Runtime.Run(() => { Quiz.ShowResults(0); return Quiz.sum; });
            Runtime.WaitUntil(() => { Quiz.Keypress('\r'); return none.Wait(100); });
            Assert.Equal(0, none.Result);
        }

        [Fact]
        public void AnswerInputMapsKeysDeletesAndNeedsTextBeforeEnter()
        {
            Quiz.ch = Runtime.Consumed;
            var answer = Runtime.Run(() => Quiz.vvod_otvet1(""));
            // Enter on empty input is ignored.
            Type("\r");
            Assert.False(answer.IsCompleted);
            // u becomes U, x becomes Ø and Z becomes ∞. Backspace deletes the 9 and ? is dropped.
            // The result stops at 19 characters, so two of the fifteen ones are lost.
            Type("(u7x9\bZ)?" + new string('1', 15) + "\r");
            Assert.True(answer.Wait(10000));
            Assert.Equal("(U7Ø∞)" + new string('1', 13), answer.Result);

            Quiz.ii = 1;
            Quiz.k = 1;
            answer = Runtime.Run(() => Quiz.vvod_otvet1(""));
            // Escape ends input at once: the result is the fixed text, ii is set to 100 and k to
            // 0.
            Type("5\x1b");
            Assert.Equal("-1234567890000000", answer.Result);
            Assert.Equal(100, Quiz.ii);
            Assert.Equal(0, Quiz.k);
        }

        [Fact]
        public void ResetKeepsTheTablesItFinds()
        {
            Quiz.tema.NullBasedArray[0] = "Округление десятичных дробей";
            Quiz.zn = "5";
            // zn is cleared, but the tema table already present is left as it is.
            Quiz.ResetGlobals();
            Assert.Equal("Округление десятичных дробей", Quiz.tema.NullBasedArray[0]);
            Assert.Equal("", Quiz.zn);
        }
    }
}
