using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Galviren.Properties;
using Xunit;

namespace Galviren.Tests
{
    public class ResultsTests
    {
        /// <summary>
        /// Queues the answers that give each player ("LastName=placing") his placing in the next
        /// fResults through fScore, as a double click on his row does; then act runs on fResults.
        /// </summary>
        private static void AnswerPlacings(Action<fResults> act, params string[] asPlacings)
        {
            ProgramFolder.Answer<fResults>(f => f.BeginInvoke((Action)(() =>
            {
                ListView lv = ProgramFolder.Find<ListView>(f, "lvResults");
                foreach (string sPlacing in asPlacings)
                {
                    lv.SelectedItems.Clear();
                    lv.Items.Cast<ListViewItem>().First(i => i.SubItems[2].Text == sPlacing.Split('=')[0]).Selected = true;
                    typeof(fResults).GetMethod("lvResults_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { lv, null });
                }
                act(f);
            })));
            foreach (string sPlacing in asPlacings)
            {
                ProgramFolder.Answer<fScore>(f => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f.GetLabel(int.Parse(sPlacing.Split('=')[1])), new object[] { EventArgs.Empty }));
            }
        }

        [Fact]
        public void ClosingAfterEnteringPlacingsAsksBeforeDroppingThem()
        {
            ProgramFolder.Reset();
            GGA cGGA = RankingsTests.Season("KoH:Catan:");
            string sPlayers = Path.Combine(ProgramFolder.Files, "Players.xml");
            AnswerPlacings(f => ProgramFolder.Find<Button>(f, "bCancel").PerformClick(), "A=1");
            ProgramFolder.AnswerMessageBox("No");
            ProgramFolder.Answer<fResults>(f => ProgramFolder.Find<Button>(f, "bOk").PerformClick());
            using (fResults f = new fResults(true, new ImageList(), ProgramFolder.GGA, sPlayers, new Settings(), RankingsTests.Women("A"),
                new PlayersManager(ProgramFolder.GGA, sPlayers), cGGA, Resources.KingOfHearts, "Catan", 800, 600))
            {
                Assert.Equal(DialogResult.OK, f.ShowDialog());
            }
            ProgramFolder.AssertAllAnswered();
            GGAGameRanking cRanking = ProgramFolder.Read<GGA>(fMain.GetGGAFilename(ProgramFolder.GGA, 2024)).lGGAGames[0].lGGAGameRankings.Single();
            Assert.Equal(new[] { "A", "01" }, new[] { cRanking.sLastName, cRanking.sRanking });
        }
    }
}
