/*
 * Runs the licence routine zebra on its own thread in a temporary folder and types a key into the
 * quiz window. It then checks that the key is written to mat.key and that zebra goes on waiting
 * rather than finishing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DecimalQuiz;
using Xunit;

namespace QuizTests
{
    public class LicenceTests
    {
        public LicenceTests() { Runtime.Start(); }

        /// <summary>Types into the window, as its key handler gets what is typed.</summary>
        static void TypeIntoWindow(string keys)
        {
            var window = (Form)PABCSystem.PABCSystem.CurrentIOSystem;
            // OnKeyPress is protected, so it is reached by reflection. It runs through Invoke on
            // the window's own thread.
            var onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in keys)
                window.Invoke((Action)(() => onKeyPress.Invoke(window, new object[] { new KeyPressEventArgs(c) })));
        }

        [Fact]
        public void AWrongKeyIsStoredInMatKeyAndTheLicenceScreenWaitsAgain()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // Starts with an empty key file and a copy of file 3 taken from the test's output
            // folder. zebra finds both by relative path once the working folder has been switched.
            File.WriteAllText(Path.Combine(folder, "mat.key"), "");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "3"), Path.Combine(folder, "3"));
            string workingFolder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                // Runs as a background thread because zebra keeps waiting, and an endless thread
                // must not keep the test process alive.
                var licence = new Thread(Quiz.zebra) { IsBackground = true };
                licence.Start();
                TypeIntoWindow("12345\r");
                Runtime.WaitUntil(() => Stored(folder) == "12345");
                // "ФАЙЛ СОЗДАН" stays 2 s, then the licence screen reads a key again.
                Assert.False(licence.Join(4000));
            }
            finally
            {
                // Restores the shared working folder so that later tests resolve their paths as
                // before.
                Environment.CurrentDirectory = workingFolder;
            }
        }

        static string Stored(string folder)
        {
            // Returns null while the file cannot be read, so WaitUntil simply tries again.
            try { return File.ReadAllText(Path.Combine(folder, "mat.key")).Trim(); }
            catch (IOException) { return null; }
        }
    }
}
