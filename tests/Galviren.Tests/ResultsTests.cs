/*
 * Drives fResults, fScore, fMain and fGGARanking through their private handlers. The tests check
 * that a placing entered for a game is confirmed on cancel and saved with two digits, and that
 * saved placings are found again by the search and ranked. Each window or message box is answered
 * through ProgramFolder, with the answer queued before the call that opens it, because ShowDialog
 * and menu clicks block until the window closes. AnswerPlacings pairs one fResults answer with one
 * fScore answer per placing, in matching order. Ranking reads the rows of the ranking window that
 * a menu item opens.
 */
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
            // BeginInvoke posts the work to the fResults message loop, so it runs once the dialog
            // is shown; each double click below then opens fScore from inside that dialog.
            ProgramFolder.Answer<fResults>(f => f.BeginInvoke((Action)(() =>
            {
                ListView lv = ProgramFolder.Find<ListView>(f, "lvResults");
                foreach (string sPlacing in asPlacings)
                {
                    // Clearing first leaves only this player's row selected when the handler runs.
                    lv.SelectedItems.Clear();
                    // SubItems[2] is matched against the text before '=': for "A=1" this is the
                    // row whose third column is "A". First throws if no row has it.
                    lv.Items.Cast<ListViewItem>().First(i => i.SubItems[2].Text == sPlacing.Split('=')[0]).Selected = true;
                    // The handler is private, so it is found by name and called with the list as
                    // sender and null event args.
                    typeof(fResults).GetMethod("lvResults_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { lv, null });
                }
                // act runs only after every placing has been entered, for example to click bOk or
                // bCancel.
                act(f);
            })));
            // fScore answers are queued in the order of asPlacings, so the nth fScore that opens
            // gets the nth placing.
            foreach (string sPlacing in asPlacings)
            {
                // Control.OnClick is protected, so reflection raises the click on the label that
                // fScore.GetLabel returns for the number after '='; "D=4" clicks GetLabel(4).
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
            // bCancel is clicked after A has been placed 1, while that placing is still unsaved.
            AnswerPlacings(f => ProgramFolder.Find<Button>(f, "bCancel").PerformClick(), "A=1");
            // Answering No to the question bCancel raises keeps the dialog open for the next
            // fResults answer.
            ProgramFolder.AnswerMessageBox("No");
            // This second answer closes the dialog with bOk, which gives the result asserted
            // below.
            ProgramFolder.Answer<fResults>(f => ProgramFolder.Find<Button>(f, "bOk").PerformClick());
            using (fResults f = new fResults(true, new ImageList(), ProgramFolder.GGA, sPlayers, new Settings(), RankingsTests.Women("A"),
                new PlayersManager(ProgramFolder.GGA, sPlayers), cGGA, Resources.KingOfHearts, "Catan", 800, 600))
            {
                Assert.Equal(DialogResult.OK, f.ShowDialog());
            }
            ProgramFolder.AssertAllAnswered();
            // Single fails unless exactly one ranking was saved; placing 1 is stored as "01".
            GGAGameRanking cRanking = ProgramFolder.Read<GGA>(fMain.GetGGAFilename(ProgramFolder.GGA, 2024)).lGGAGames[0].lGGAGameRankings.Single();
            Assert.Equal(new[] { "A", "01" }, new[] { cRanking.sLastName, cRanking.sRanking });
        }

        /// <summary>
        /// Opens the ranking of the menu item and reads its regular season rows: position, last
        /// name, score (GGA or branch) and notes.
        /// </summary>
        private static string[] Ranking(fMain f, string sMenuItem)
        {
            // Stays null if no fGGARanking is shown.
            string[] asRows = null;
            ProgramFolder.Answer<fGGARanking>(fr =>
            {
                // Without a window manager the window may not be activated yet; it numbers and notes its rows once.
                typeof(fGGARanking).GetMethod("fGGARanking_Activated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fr, new object[] { fr, EventArgs.Empty });
                ListView lv = ProgramFolder.Find<ListView>(fr, "lvGGARanking");
                // The Notes column is found by its header text, so the code does not depend on its
                // index.
                int iNotes = lv.Columns.Cast<ColumnHeader>().First(c => c.Text == Resources.Notes).Index;
                // Each row becomes "position|last name|score|notes", for example "01|B|20|...",
                // with the score column trimmed.
                asRows = lv.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.Text, i.SubItems[1].Text, i.SubItems[4].Text.Trim(), i.SubItems[iNotes].Text)).ToArray();
                // Closing the window lets the menu click below return.
                fr.Close();
            });
            ((ToolStripMenuItem)typeof(fMain).GetField(sMenuItem, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
            return asRows;
        }

        [Fact]
        public void PlacingsEnteredForAGameAreSavedShownAgainAndRanked()
        {
            ProgramFolder.Reset();
            GGA cGGA = RankingsTests.Season("KoH:Catan:");
            // Two players reach the status playoff and none the King of Hearts playoff, which
            // decides the notes asserted at the end.
            cGGA.iStatusPlayoffPlayers = 2;
            cGGA.iKingOfHeartsPlayoffPlayers = 0;
            ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, 2024), cGGA);
            Players cPlayers = RankingsTests.Women("D");
            cPlayers.lPlayers.AddRange(new[] { "A", "B", "C", "E" }.Select(s => new Player { sLastName = s, sName = "X" }));
            ProgramFolder.Write(Path.Combine(ProgramFolder.Files, "Players.xml"), cPlayers);
            using (fMain f = new fMain())
            {
                ProgramFolder.Admin(f);
                f.Show();
                TreeView tv = ProgramFolder.Find<TreeView>(f, "tvGGA");
                MethodInfo miDoubleClick = typeof(fMain).GetMethod("tvGGA_NodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // Ties are allowed: A and C share placing 2, and D, after them, gets 4.
                AnswerPlacings(fr => ProgramFolder.Find<Button>(fr, "bOk").PerformClick(), "A=2", "B=1", "C=2", "D=4");
                // A two-click event on the first game of the first branch opens fResults for that
                // game.
                miDoubleClick.Invoke(f, new object[] { tv, new TreeNodeMouseClickEventArgs(tv.Nodes[0].Nodes[0], MouseButtons.Left, 2, 0, 0) });
                // The list is sorted, so the order in which the rankings are stored does not
                // matter.
                Assert.Equal(new[] { "A 02", "B 01", "C 02", "D 04" }, ProgramFolder.Read<GGA>(fMain.GetGGAFilename(ProgramFolder.GGA, 2024))
                    .lGGAGames[0].lGGAGameRankings.Select(r => r.sLastName + " " + r.sRanking).OrderBy(s => s));

                // Shown again; the search selects the row of the last name typed.
                string sFound = null;
                ProgramFolder.Answer<fResults>(fr => fr.BeginInvoke((Action)(() =>
                {
                    // bSearch opens fSearchPlayer, which the answer below handles, and selects the
                    // row it finds.
                    ProgramFolder.Find<Button>(fr, "bSearch").PerformClick();
                    ListViewItem lvi = ProgramFolder.Find<ListView>(fr, "lvResults").SelectedItems[0];
                    sFound = lvi.Text + " " + lvi.SubItems[1].Text;
                    fr.Close();
                })));
                // The typed " c", with a leading space and in lower case, still finds C.
                ProgramFolder.Answer<fSearchPlayer>(fs => { ProgramFolder.Find<TextBox>(fs, "tbLastName").Text = " c"; ProgramFolder.Find<Button>(fs, "bOk").PerformClick(); });
                miDoubleClick.Invoke(f, new object[] { tv, new TreeNodeMouseClickEventArgs(tv.Nodes[0].Nodes[0], MouseButtons.Left, 2, 0, 0) });
                Assert.Equal("02 C X", sFound);

                // B scores 20, A and C tie at 18.5 and share position 02, and D has 17. With two
                // status playoff places only B and C get ToPlayoff, and D, from
                // RankingsTests.Women, gets GGAFemale.
                Assert.Equal(new[] { "01|B|20|" + Resources.ToPlayoff, "02|C|18.5|" + Resources.ToPlayoff, "02|A|18.5|", "04|D|17|" + Resources.GGAFemale },
                    Ranking(f, "tsmiRankingGGA"));
                // With no King of Hearts playoff places, the notes are KingOfHearts for B, who is
                // first, and QueenOfHearts for D.
                Assert.Equal(new[] { "01|B|20|" + Resources.KingOfHearts, "02|C|18.5|", "02|A|18.5|", "04|D|17|" + Resources.QueenOfHearts },
                    Ranking(f, "tsmiRankingKingOfHearts"));
            }
            ProgramFolder.AssertAllAnswered();
        }
    }
}
