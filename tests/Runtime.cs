using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

// The program keeps its state in static fields and has one window per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuizTests
{
    /// <summary>Starts the program's runtime once per process, as Main does before RunQuiz.</summary>
    static class Runtime
    {
        public const char Consumed = (char)249;

        static Runtime()
        {
            DecimalQuiz.Quiz.InitializeOnce();
            DecimalQuiz.Quiz.ResetGlobals();
        }

        public static void Start() {}

        /// <summary>Runs a part of the program's body on a thread of its own, where it polls.</summary>
        public static Task<T> Run<T>(Func<T> body)
        {
            return Task.Factory.StartNew(body, TaskCreationOptions.LongRunning);
        }

        public static void WaitUntil(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(30), "the program did not get there");
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Presses each key as a key handler would, once the polling method has taken the one
        /// before (it then reads Consumed); a key that the method ignores stays put, so it is
        /// given a second.
        /// </summary>
        public static void Type(Func<char> lastKey, Action<char> press, string keys)
        {
            foreach (char c in keys)
            {
                press(c);
                var clock = Stopwatch.StartNew();
                while (lastKey() != Consumed && clock.ElapsedMilliseconds < 1000) Thread.Sleep(5);
            }
        }
    }
}
