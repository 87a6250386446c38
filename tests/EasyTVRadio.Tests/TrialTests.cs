/*
 * Builds frmTrial over a fresh folder, once as a first run and then with a trial record written
 * into settings.ini, and checks the message and whether Continue can be used.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ini;
using Xunit;

namespace EasyTVRadio.Tests
{
    public class TrialTests
    {
        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        [Fact]
        public void FirstRunCanContinueWithFifteenDaysLeft()
        {
            using (frmTrial trial = new frmTrial(NewFolder(), true))
            {
                trial.Show();
                // A first run shows 15 - getDLeft, so getDLeft must be 0 here.
                Assert.Contains("15 days left", trial.Controls["lblMessage"].Text);
                ((Button)trial.Controls["btnContinue"]).PerformClick();
                Assert.True(trial.Continue);
            }
        }

        /// <summary>
        /// A record written as Validate writes it, or a text that is no record at all.
        /// </summary>
        [Theory]
        [InlineData(-16, null)]
        [InlineData(1, "earlier")]
        [InlineData(0, "damaged")]
        public void TrialStops(int days, string message)
        {
            string folder = NewFolder();
            // -16 dates the record sixteen days back, past the fifteen-day trial; 1 dates it
            // tomorrow, later than today; "no record" is no Base64 text, so the record counts as
            // damaged.
            string code = message == "damaged" ? "no record" :
                new SymmCrypto(SymmCrypto.SymmProvEnum.DES).Encrypting(Convert.ToString(DateTime.Today.AddDays(days)), "CHANGEME");
            new IniFile(folder + "\\settings.ini").IniWriteValue("Register", "Code", code);
            using (frmTrial trial = new frmTrial(folder, false))
            {
                Assert.False(trial.Controls["btnContinue"].Enabled);
                Assert.False(trial.Continue);
                // The over-trial case passes null, so only its disabled button and unset Continue
                // are checked.
                if (message != null)
                    Assert.Contains(message, trial.Controls["lblMessage"].Text);
            }
        }
    }
}
