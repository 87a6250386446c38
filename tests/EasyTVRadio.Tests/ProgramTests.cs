/*
 * Each test gives the program a new empty home through XDG_DATA_HOME and checks what it leaves in
 * the EasyTVRadio folder below it: the data files and trial record on first start, a cleared
 * restart flag, or a removed folder after /u. Test parallelization is off for the whole assembly,
 * so these child processes run one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Ini;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyTVRadio.Tests
{
    /// <summary>
    /// Starts the built program under mono as a child process with a data folder of its own.
    /// </summary>
    public class ProgramTests
    {
        private static Process Start(string xdgHome, string args)
        {
            // The executable's path is quoted so spaces in the test output folder don't split the
            // argument.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EasyTVRadio.exe") + "\" " + args);
            info.UseShellExecute = false;
            info.EnvironmentVariables["XDG_DATA_HOME"] = xdgHome;
            // MONO_IOMAP=all lets mono resolve backslash-joined paths and file names whose case
            // doesn't match.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // Polls up to 300 times at 100 ms, about 30 seconds; the check after the loop lets a
            // condition met during the final sleep still pass.
            for (int i = 0; i < 300 && !condition(); i++)
                Thread.Sleep(100);
            return condition();
        }

        private static string NewHome()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        [Fact]
        public void FirstStartMakesDataFolderAndShowsTrialScreen()
        {
            string data = Path.Combine(NewHome(), "EasyTVRadio");
            IniFile ini = new IniFile(Path.Combine(data, "settings.ini"));
            using (Process program = Start(Path.GetDirectoryName(data), ""))
            {
                try
                {
                    // IniReadValue gives "" while settings.ini doesn't exist yet, so polling can
                    // start before the program has made its folder.
                    Assert.True(WaitFor(() => ini.IniReadValue("Register", "Code") != ""));
                    Assert.True(File.Exists(Path.Combine(data, "datat.dat")));
                    Assert.True(File.Exists(Path.Combine(data, "datar.dat")));
                }
                finally
                {
                    // Killed in finally so the child process ends even when an assertion fails.
                    program.Kill();
                }
            }
        }

        [Fact]
        public void StartClearsRestartFlag()
        {
            string data = Directory.CreateDirectory(Path.Combine(NewHome(), "EasyTVRadio")).FullName;
            IniFile ini = new IniFile(Path.Combine(data, "settings.ini"));
            ini.IniWriteValue("Main", "Restarting", "1");
            using (Process program = Start(Path.GetDirectoryName(data), ""))
            {
                try
                {
                    Assert.True(WaitFor(() => ini.IniReadValue("Main", "Restarting") == "0"));
                }
                finally
                {
                    program.Kill();
                }
            }
        }

        [Fact]
        public void UninstallRemovesDataFolderAndExits()
        {
            string data = Directory.CreateDirectory(Path.Combine(NewHome(), "EasyTVRadio")).FullName;
            File.WriteAllText(Path.Combine(data, "settings.ini"), "[Main]\n");
            using (Process program = Start(Path.GetDirectoryName(data), "/u"))
            {
                Assert.True(program.WaitForExit(30000));
            }
            Assert.False(Directory.Exists(data));
        }
    }
}
