/*
 * Checks that a setting changed through fSettings is written to the settings file and read back by
 * a new fMain. The first fMain checks cbGGAShowAsDetails and saves with bOk; the second only reads
 * the checkbox and cancels, so it changes nothing.
 */
using System.IO;
using System.Windows.Forms;
using Galviren.Properties;
using Xunit;

namespace Galviren.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingChangedThroughTheMainWindowSurvivesARestart()
        {
            ProgramFolder.Reset();
            using (fMain f = new fMain())
            {
                f.Show();
                ProgramFolder.Answer<fSettings>(fs =>
                {
                    ProgramFolder.Find<CheckBox>(fs, "cbGGAShowAsDetails").Checked = true;
                    ProgramFolder.Find<Button>(fs, "bOk").PerformClick();
                });
                ProgramFolder.ClickMenu(f, "tsmiSettings");
            }
            // The file itself is read, so the value was saved and not only kept in memory.
            Assert.True(ProgramFolder.Read<Settings>(Path.Combine(ProgramFolder.Files, Resources.Settings)).bGGAShowAsDetails);

            bool bShown = false;
            using (fMain f = new fMain())
            {
                f.Show();
                ProgramFolder.Answer<fSettings>(fs =>
                {
                    // A new fMain shows the checkbox as the saved setting left it.
                    bShown = ProgramFolder.Find<CheckBox>(fs, "cbGGAShowAsDetails").Checked;
                    // Cancel, so this window writes nothing.
                    ProgramFolder.Find<Button>(fs, "bCancel").PerformClick();
                });
                ProgramFolder.ClickMenu(f, "tsmiSettings");
            }
            Assert.True(bShown);
            ProgramFolder.AssertAllAnswered();
        }
    }
}
