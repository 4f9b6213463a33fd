/*
 * Integration tests that start DummyProcess.dll through dotnet and inspect the CreateProfile.txt
 * log it writes beside the tests.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Xunit;

namespace DummyProcess.Tests
{
    // One class: both tests use CreateProfile.txt beside DummyProcess.dll, so xunit runs them in turn.
    public class ProgramTests
    {
        static readonly string LogPath = Path.Combine(AppContext.BaseDirectory, "CreateProfile.txt");

        // Starts the built program as a launcher would and returns its exit code.
        static int Run()
        {
            using Process process = Process.Start("dotnet", Path.Combine(AppContext.BaseDirectory, "DummyProcess.dll"));
            // A false result after 500 ms shows the child was still running; the next call waits
            // for it to end.
            Assert.False(process.WaitForExit(500), "the process should stay alive about one second");
            process.WaitForExit();
            return process.ExitCode;
        }

        [Fact]
        public void EachStartAppendsOneTimeStampedLine()
        {
            // Only what these two runs append is checked; a missing file counts as empty.
            string before = File.Exists(LogPath) ? File.ReadAllText(LogPath) : "";
            // One second earlier allows for the stamp's whole-second precision.
            DateTime start = DateTime.Now.AddSeconds(-1);

            Assert.Equal(0, Run());
            Assert.Equal(0, Run());

            string after = File.ReadAllText(LogPath);
            Assert.StartsWith(before, after);
            string added = after.Substring(before.Length);
            Assert.Matches(@"^(\d\d-\d\d-\d{4} \d\d:\d\d:\d\d  DummyProcess is currently running for 1 sec\r\n){2}\z", added);
            // The first 19 characters hold the first line's stamp.
            DateTime stamp = DateTime.ParseExact(added.Substring(0, 19), "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            Assert.InRange(stamp, start, DateTime.Now);
        }

        [Fact]
        public void UnwritableLogStillExitsNormally()
        {
            File.Delete(LogPath);
            // A directory at the log path makes the file write fail, yet the run must still exit
            // with 0.
            Directory.CreateDirectory(LogPath);
            try
            {
                Assert.Equal(0, Run());
            }
            finally
            {
                // Removing the directory lets the other test write the file again.
                Directory.Delete(LogPath);
            }
        }
    }
}
