/*
 * Drives fMain, fGGAs, fGGA and fSettingsScore to check how seasons are added, chosen, deleted,
 * reloaded and edited, then reads the saved season files back. The helpers act as a user would.
 * WriteGames stores three games in Games.xml and returns them for the fGGA constructor. Call runs
 * a private handler by name with null sender and args. DoubleClick selects a row by its text on a
 * tab and calls that list's double click handler. Rows reads the first column of a list. Windows
 * and message boxes are answered through ProgramFolder before the call that opens them.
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
    public class SeasonsTests
    {
        /// <summary>
        /// Two KoH games and one KoC game, so a season can show games under two branches.
        /// </summary>
        private static Games WriteGames()
        {
            Games cGames = new Games();
            cGames.lGames.Add(new Game { sName = "Catan", sBranch = Resources.KoH });
            cGames.lGames.Add(new Game { sName = "Scopa", sBranch = Resources.KoC });
            cGames.lGames.Add(new Game { sName = "Risiko", sBranch = Resources.KoH });
            ProgramFolder.Write(Path.Combine(ProgramFolder.Files, "Games.xml"), cGames);
            return cGames;
        }

        private static void Call(Form f, string sMethod)
        {
            // Every handler called this way gets null for both sender and event args.
            f.GetType().GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null });
        }

        /// <summary>
        /// Selects the row with that text on its tab and double clicks it, as the user does.
        /// </summary>
        private static void DoubleClick(fGGA f, string sTab, string sList, string sRow)
        {
            // The tab is selected first, as a user has to do before reaching the list.
            ProgramFolder.Find<TabControl>(f, "tcTabber").SelectedTab = ProgramFolder.Find<TabPage>(f, sTab);
            // First throws if no row has that text.
            ProgramFolder.Find<ListView>(f, sList).Items.Cast<ListViewItem>().First(lvi => lvi.Text == sRow).Selected = true;
            // The handler name is built from the list name, for example
            // lvGGAGames_MouseDoubleClick.
            Call(f, sList + "_MouseDoubleClick");
        }

        private static void AddGame(fGGA f, string sName)
        {
            // A game joins the season through a double click on its row in the Games tab.
            DoubleClick(f, "tpGames", "lvGGAGames", sName);
        }

        private static string[] Rows(Form f, string sList)
        {
            return ProgramFolder.Find<ListView>(f, sList).Items.Cast<ListViewItem>().Select(lvi => lvi.Text).ToArray();
        }

        [Fact]
        public void SeasonAddedThroughFGGAIsListedChosenAndShownWithItsGames()
        {
            ProgramFolder.Reset();
            WriteGames();
            string[] asListed = null;
            using (fMain f = new fMain())
            {
                f.Show();
                ProgramFolder.Admin(f);
                // BeginInvoke defers the clicks until fGGAs is shown; bAdd adds a season, and the
                // list is read before bOk closes the dialog.
                ProgramFolder.Answer<fGGAs>(fs => fs.BeginInvoke(new Action(() =>
                {
                    ProgramFolder.Find<Button>(fs, "bAdd").PerformClick();
                    asListed = Rows(fs, "lvGGAs");
                    ProgramFolder.Find<Button>(fs, "bOk").PerformClick();
                })));
                ProgramFolder.Answer<fGGA>(g =>
                {
                    // Year 2024 is the season listed as "2023-2024".
                    ProgramFolder.Find<DateTimePicker>(g, "dtpYear").Value = new DateTime(2024, 1, 1);
                    AddGame(g, "Catan");
                    AddGame(g, "Scopa");
                    AddGame(g, "Risiko");
                    // A double click on a game in the tree takes it out of the season again
                    TreeView tvGames = ProgramFolder.Find<TreeView>(g, "tvGGA");
                    // Risiko is a KoH game, so it is found under the first branch node.
                    tvGames.SelectedNode = tvGames.Nodes[0].Nodes.Cast<TreeNode>().First(tn => tn.Text == "Risiko");
                    Call(g, "tvGGA_MouseDoubleClick");
                    ProgramFolder.Find<Button>(g, "bOk").PerformClick();
                });
                // The menu click opens fGGAs; the windows that follow are handled by the answers
                // queued above.
                ProgramFolder.ClickMenu(f, "tsmiGGAs");

                // Only the added season is listed.
                Assert.Equal(new[] { "2023-2024" }, asListed);
                TreeView tv = ProgramFolder.Find<TreeView>(f, "tvGGA");
                // Risiko was taken out, so only Catan is left in the first branch of the main
                // tree; Scopa, a KoC game, sits under the third node.
                Assert.Equal(new[] { "Catan" }, tv.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Scopa" }, tv.Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Contains("2023-2024", f.Text);
            }
            ProgramFolder.AssertAllAnswered();

            GGA cGGA = ProgramFolder.Read<GGA>(fMain.GetGGAFilename(ProgramFolder.GGA, 2024));
            // Every score table of the new season is ranked 1 to Count with no gaps; a table of 4
            // rows holds 1, 2, 3, 4.
            foreach (var lScores in new[] { cGGA.lGGAScores, cGGA.lGGAStartPlayoffScores, cGGA.lGGAPlayoffScores, cGGA.lBranchesStartPlayoffScores, cGGA.lBranchesSemifinalPlayoffScores, cGGA.lBranchesPlayoffScores })
            {
                Assert.Equal(Enumerable.Range(1, lScores.Count), lScores.Select(c => c.iRanking));
            }
            // A new season has 4 start playoff scores and 20 GGA scores.
            Assert.Equal(4, cGGA.lGGAStartPlayoffScores.Count);
            Assert.Equal(20, cGGA.lGGAScores.Count);
            // A fresh Games list from WriteGames is passed in; the reopened 2024 season shows four
            // rows in both playoff tables.
            using (fGGA g = new fGGA(new ImageList(), new Settings(), WriteGames(), ProgramFolder.GGA, 2024, 800, 600))
            {
                g.Show();
                Assert.Equal(new[] { "01", "02", "03", "04" }, Rows(g, "lvStatusPlayoffScores"));
                Assert.Equal(new[] { "01", "02", "03", "04" }, Rows(g, "lvBranchesPlayoffScores"));
            }
        }

        [Fact]
        public void CancelOrDeleteReloadsTheCurrentSeasonOrTheNewest()
        {
            ProgramFolder.Reset();
            // Two seasons, each with one KoH game named after its year, so the tree shows which
            // one is loaded.
            foreach (int iYear in new[] { 2023, 2024 })
            {
                GGA cGGA = new GGA { iYear = iYear };
                cGGA.lGGAGames.Add(new GGAGame { sName = "Game" + iYear, sBranch = Resources.KoH });
                ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, iYear), cGGA);
            }
            using (fMain f = new fMain())
            {
                f.Show();
                ProgramFolder.Admin(f);
                TreeView tv = ProgramFolder.Find<TreeView>(f, "tvGGA");
                // Choose 2023
                ProgramFolder.Answer<fGGAs>(fs =>
                {
                    // The file of year 2023 is listed as "2022-2023".
                    ProgramFolder.Find<ListView>(fs, "lvGGAs").Items.Cast<ListViewItem>().First(lvi => lvi.Text == "2022-2023").Selected = true;
                    ProgramFolder.Find<Button>(fs, "bOk").PerformClick();
                });
                ProgramFolder.ClickMenu(f, "tsmiGGAs");
                // The main tree now shows the game of 2023.
                Assert.Equal("Game2023", tv.Nodes[0].Nodes[0].Text);

                // Delete 2023 (it has games: two confirmations), then cancel: the newest comes back
                ProgramFolder.Answer<fGGAs>(fs => fs.BeginInvoke(new Action(() =>
                {
                    // bDelete removes the selected season, still 2023, and bCancel then closes the
                    // list without choosing another.
                    ProgramFolder.Find<Button>(fs, "bDelete").PerformClick();
                    ProgramFolder.Find<Button>(fs, "bCancel").PerformClick();
                })));
                // Two Yes answers, one for each confirmation asked when a season with games is
                // deleted.
                ProgramFolder.AnswerMessageBox("Yes");
                ProgramFolder.AnswerMessageBox("Yes");
                ProgramFolder.ClickMenu(f, "tsmiGGAs");
                // The file is gone, and the main window falls back to 2024, the newest season
                // left.
                Assert.False(File.Exists(fMain.GetGGAFilename(ProgramFolder.GGA, 2023)));
                Assert.Equal("Game2024", tv.Nodes[0].Nodes[0].Text);
            }
            ProgramFolder.AssertAllAnswered();
        }

        [Fact]
        public void LoweringABranchPlayoffCountTrimsTablesThatHoldEachPositionOnce()
        {
            ProgramFolder.Reset();
            // Year 0 is passed; the window starts with four start playoff rows.
            using (fGGA g = new fGGA(new ImageList(), new Settings(), WriteGames(), ProgramFolder.GGA, 0, 800, 600))
            {
                g.Show();
                Assert.Equal(new[] { "01", "02", "03", "04" }, Rows(g, "lvGGAStartPlayoffScores"));
                // Lowering the King of Hearts playoff count to 2 trims each branch table to two
                // positions, 01 and 02.
                ProgramFolder.Find<NumericUpDown>(g, "nudKingOfHeartsPlayoff").Value = 2;
                foreach (string sList in new[] { "lvBranchesStartPlayoffScores", "lvBranchesSemifinalPlayoffScores", "lvBranchesPlayoffScores" })
                {
                    Assert.Equal(new[] { "01", "02" }, Rows(g, sList));
                }
            }
        }

        [Fact]
        public void UnjoiningDiamondsAndClubsFreesTheClubsCount()
        {
            ProgramFolder.Reset();
            using (fGGA g = new fGGA(new ImageList(), new Settings(), WriteGames(), ProgramFolder.GGA, 0, 800, 600))
            {
                g.Show();
                // Scopa is the only KoC game, so the Clubs count can reach at most 1.
                AddGame(g, "Scopa");
                CheckBox cbJoin = ProgramFolder.Find<CheckBox>(g, "cbJoinDiamondsClubs");
                NumericUpDown nudClubs = ProgramFolder.Find<NumericUpDown>(g, "nudGGAKingOfClubsValidGames");
                // Joining moves the Clubs games away: their count drops to 0 and the box is
                // disabled.
                cbJoin.Checked = true;
                Assert.Equal(0, nudClubs.Value);
                Assert.False(nudClubs.Enabled);
                // Unjoining gives the count back: 1, for the one Scopa game.
                cbJoin.Checked = false;
                Assert.Equal(1, nudClubs.Value);
                Assert.True(nudClubs.Enabled);

                // The Clubs games in the tree move with the checkbox, so each can still be taken out
                NumericUpDown nudDiamonds = ProgramFolder.Find<NumericUpDown>(g, "nudGGAKingOfDiamondsValidGames");
                TreeView tvGames = ProgramFolder.Find<TreeView>(g, "tvGGA");
                cbJoin.Checked = true;
                // While the branches are joined, the Scopa game counts for Diamonds.
                Assert.Equal(1, nudDiamonds.Value);
                tvGames.SelectedNode = tvGames.Nodes[2].Nodes[0];
                // Taking it out of the tree while joined lowers the Diamonds maximum to 0.
                Call(g, "tvGGA_MouseDoubleClick");
                Assert.Equal(0, nudDiamonds.Maximum);
                // Scopa is added again while joined, then the branches are split.
                AddGame(g, "Scopa");
                cbJoin.Checked = false;
                // After the split the game counts for Clubs again, not for Diamonds.
                Assert.Equal(0, nudDiamonds.Maximum);
                Assert.Equal(1, nudClubs.Value);
                tvGames.SelectedNode = tvGames.Nodes[2].Nodes[0];
                // Taking it out now lowers the Clubs maximum to 0.
                Call(g, "tvGGA_MouseDoubleClick");
                Assert.Equal(0, nudClubs.Maximum);
            }
        }

        [Fact]
        public void UnreadableSeasonIsListedAndCanBeDeleted()
        {
            ProgramFolder.Reset();
            string sFilename = fMain.GetGGAFilename(ProgramFolder.GGA, 2023);
            // A truncated XML document, so the season cannot be read.
            File.WriteAllText(sFilename, "<GGAStructure><Year>20");
            string[] asListed;
            // Its error is shown when the list loads, and again when the delete looks for its games
            ProgramFolder.AnswerMessageBox("OK");
            using (fGGAs fs = new fGGAs(new ImageList(), new Settings(), new Games(), ProgramFolder.GGA, 2023, false, 800, 600))
            {
                fs.Show();
                asListed = Rows(fs, "lvGGAs");
                // Yes confirms the delete; OK answers the error raised again when the delete looks
                // for the season's games.
                ProgramFolder.AnswerMessageBox("Yes");
                ProgramFolder.AnswerMessageBox("OK");
                ProgramFolder.Find<Button>(fs, "bDelete").PerformClick();
            }
            ProgramFolder.AssertAllAnswered();
            // The unreadable file is still listed by its year.
            Assert.Equal(new[] { "2022-2023" }, asListed);
            Assert.False(File.Exists(sFilename));
        }

        [Fact]
        public void DecliningToQuitKeepsTheSeasonsDialogOpen()
        {
            ProgramFolder.Reset();
            // Abort is only a start value, one the dialog is not expected to leave in place.
            DialogResult drAfterNo = DialogResult.Abort;
            using (fGGAs fs = new fGGAs(new ImageList(), new Settings(), new Games(), ProgramFolder.GGA, 0, false, 800, 600))
            {
                ProgramFolder.Answer<fGGAs>(f => f.BeginInvoke(new Action(() =>
                {
                    // mbModified is private; setting it makes bCancel ask before closing.
                    typeof(fGGAs).GetField("mbModified", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, true);
                    ProgramFolder.Find<Button>(f, "bCancel").PerformClick();
                    // Read right after the No answer: None means the dialog stayed open.
                    drAfterNo = f.DialogResult;
                    // bOk then closes it with OK.
                    ProgramFolder.Find<Button>(f, "bOk").PerformClick();
                })));
                ProgramFolder.AnswerMessageBox("No");
                Assert.Equal(DialogResult.OK, fs.ShowDialog());
            }
            Assert.Equal(DialogResult.None, drAfterNo);
            ProgramFolder.AssertAllAnswered();
        }

        [Fact]
        public void ScoreRowEditedThroughTheScoreDialogIsSaved()
        {
            ProgramFolder.Reset();
            using (fGGA g = new fGGA(new ImageList(), new Settings(), WriteGames(), ProgramFolder.GGA, 0, 800, 600))
            {
                g.Show();
                string sRanking = null;
                ProgramFolder.Answer<fSettingsScore>(f =>
                {
                    // The score dialog shows the ranking of the row that was double clicked.
                    sRanking = ProgramFolder.Find<TextBox>(f, "tbRanking").Text;
                    // A decimal literal, since NumericUpDown.Value is decimal.
                    ProgramFolder.Find<NumericUpDown>(f, "nudScore").Value = 21.5m;
                    ProgramFolder.Find<Button>(f, "bOk").PerformClick();
                });
                DoubleClick(g, "tpScores", "lvGGAScores", "03");
                Assert.Equal("03", sRanking);
                ProgramFolder.Find<Button>(g, "bOk").PerformClick();
                // GetGGAYear gives the year the window saved under, since it was created with 0.
                GGA cGGA = ProgramFolder.Read<GGA>(fMain.GetGGAFilename(ProgramFolder.GGA, g.GetGGAYear()));
                // The edited value was saved to row 3.
                Assert.Equal(21.5, cGGA.lGGAScores.Single(c => c.iRanking == 3).dValue);
            }
            ProgramFolder.AssertAllAnswered();
        }
    }
}
