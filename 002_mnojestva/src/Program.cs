/*
 * Runs on an STA thread: sets up and resets the quiz state, runs the quiz, then finalizes the
 * library modules.
 */
namespace mnojestva
{
    public class Program
    {
        [System.STAThreadAttribute()]
        public static void Main()
        {
            DecimalQuiz.Quiz.InitializeOnce();
            DecimalQuiz.Quiz.ResetGlobals();
            DecimalQuiz.Quiz.RunQuiz();
            // Finalization comes only after RunQuiz returns.
            GraphABC_implementation______.GraphABC_implementation______.FinalizeModule();
            PABCSystem_implementation______.PABCSystem_implementation______.FinalizeModule();
        }
    }
}
