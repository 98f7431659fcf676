/*
 * Checks how CalculateGGARanking seeds King of Hearts playoff players from the regular season,
 * moves seeds past withdrawn players and adds semifinal and final points from the season's playoff
 * tables. The later tests drive fMain, fPlayoff, fResults, fScore and fGGARanking to show that
 * games and placings chosen in the windows reach the playoff file and the playoff ranking. Small
 * builders make score tables, games from name and placing pairs, a fixed season and playoffs with
 * withdrawn players; every first name is "X". Raise reaches non-public handlers and overrides by
 * reflection so that double-clicks and label clicks can be fired. Modal windows are answered
 * through ProgramFolder's queue, always queued before the action that opens them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Galviren.Properties;
using Xunit;

namespace Galviren.Tests
{
    public class PlayoffTests
    {
        /// <summary>
        /// Place i + 1 gets the i-th value, so Scores(10, 8) gives place 1 ten points and place 2
        /// eight.
        /// </summary>
        private static List<GGAScore> Scores(params double[] adValues)
        {
            return adValues.Select((d, i) => new GGAScore { iRanking = i + 1, dValue = d }).ToList();
        }

        /// <summary>
        /// asPlacings alternates last name and placing and must have an even length; ("A", "1",
        /// "B", "2") puts A first and B second.
        /// </summary>
        private static GGAGame Game(string sName, bool bSemifinal, params string[] asPlacings)
        {
            GGAGame cGame = new GGAGame { sName = sName, sBranch = Resources.KoH, bPlayoffSemifinalOnly = bSemifinal };
            for (int i = 0; i < asPlacings.Length; i += 2)
            {
                cGame.lGGAGameRankings.Add(new GGAGameRanking { sLastName = asPlacings[i], sName = "X", sRanking = asPlacings[i + 1] });
            }
            return cGame;
        }

        /// <summary>
        /// A King of Hearts season: A, B, C, D placed 1 to 4 in its only game; 2 playoff players
        /// starting from 100 and 50 points; semifinals score 3, 1 and finals 7, 4.
        /// </summary>
        private static GGA Season()
        {
            GGA cGGA = new GGA { iYear = 2024, sStatus = Resources.StatusPlayoff, iKingOfHeartsPlayoffPlayers = 2 };
            cGGA.lGGAGames.Add(Game("Catan", false, "A", "1", "B", "2", "C", "3", "D", "4"));
            cGGA.lGGAScores = Scores(10, 8, 6, 4);
            cGGA.lBranchesStartPlayoffScores = Scores(100, 50);
            cGGA.lBranchesSemifinalPlayoffScores = Scores(3, 1);
            cGGA.lBranchesPlayoffScores = Scores(7, 4);
            return cGGA;
        }

        /// <summary>
        /// A 2024 playoff with no games yet, in which the named players have withdrawn.
        /// </summary>
        private static Playoff Withdrawn(params string[] asLastNames)
        {
            Playoff cPlayoff = new Playoff { iYear = 2024 };
            cPlayoff.lWithdrawalPlayers.AddRange(asLastNames.Select(s => new WithdrawalPlayer { sLastName = s, sName = "X" }));
            return cPlayoff;
        }

        /// <summary>
        /// Each player's seed, with 0 for a player who is not seeded.
        /// </summary>
        private static double[] Seeds(CalculateGGARanking cRanking)
        {
            return new[] { "A", "B", "C", "D" }.Select(s => cRanking.GetPlayoffRegularSeasonRanking(s, "X")).ToArray();
        }

        [Fact]
        public void PlayoffRankingSeedsTheFirstNAndAddsThePlayoffGamesSemifinalsFromTheirTable()
        {
            // Semifinal: B first, A second; final: A first, B second.
            Playoff cPlayoff = Withdrawn();
            cPlayoff.lPlayoffGames.Add(Game("Semi", true, "A", "2", "B", "1"));
            cPlayoff.lPlayoffGames.Add(Game("Finale", false, "A", "1", "B", "2"));

            CalculateGGARanking cRanking = new CalculateGGARanking(new Settings(), new Players(), Season(), cPlayoff, RankingType.KingOfHearts);

            // A and B, first and second in Catan, take the two seeds that
            // iKingOfHeartsPlayoffPlayers = 2 allows.
            Assert.Equal(new double[] { 1, 2, 0, 0 }, Seeds(cRanking));
            Assert.Equal(100, cRanking.GetPlayoffRegularSeasonScores("A", "X"));
            // A: 100 start points, plus 1 for place 2 in the semifinal table, plus 7 for place 1
            // in the final table, gives 108; B gets 50 + 3 + 4 = 57.
            Assert.Equal(100 + 1 + 7, cRanking.GetScores("A", "X").Item1);
            Assert.Equal(50 + 3 + 4, cRanking.GetScores("B", "X").Item1);
            Assert.Equal(new[] { "A", "B" }, cRanking.GetScores(RankingType.KingOfHearts, cPlayoff).Select(r => r.sLastName));
        }

        [Fact]
        public void AWithdrawalMovesTheNextPlayerIntoTheSeeds()
        {
            // With B withdrawn, C moves up to seed 2 and takes the 50 start points.
            CalculateGGARanking cRanking = new CalculateGGARanking(new Settings(), new Players(), Season(), Withdrawn("B"), RankingType.KingOfHearts);

            Assert.Equal(new double[] { 1, 0, 2, 0 }, Seeds(cRanking));
            Assert.Equal(50, cRanking.GetPlayoffRegularSeasonScores("C", "X"));
        }

        [Fact]
        public void AWithdrawnFirstPlayerKeepsTheMarkAndIsNotSeeded()
        {
            Players cPlayers = new Players();
            cPlayers.lPlayers.Add(new Player { sLastName = "C", sName = "X", bMan = false });
            Playoff cPlayoff = Withdrawn("A");

            CalculateGGARanking cRanking = new CalculateGGARanking(new Settings(), cPlayers, Season(), cPlayoff, RankingType.KingOfHearts);
            // A has withdrawn, so B and C become seeds 1 and 2.
            Assert.Equal(new double[] { 0, 1, 2, 0 }, Seeds(cRanking));

            // Built without the playoff, which is passed to GetScores instead; A keeps first place
            // in the regular ranking, with a note starting with WithdrawalPlayoff.
            List<GGARankingPlayer> lRegular = new CalculateGGARanking(new Settings(), cPlayers, Season(), RankingType.KingOfHearts)
                .GetScores(RankingType.KingOfHearts, cPlayoff);
            Assert.Equal("A", lRegular[0].sLastName);
            Assert.StartsWith(Resources.WithdrawalPlayoff, lRegular[0].sNotes);
        }

        [Fact]
        public void ABranchPlayoffScoresLastAndToAssignPlacingsFromTheirOwnGamesTable()
        {
            GGA cGGA = Season();
            // With no season games nobody is seeded, so the 100 and 50 start points are not added
            // and only the semifinal's points count.
            cGGA.lGGAGames.Clear();
            cGGA.lBranchesSemifinalPlayoffScores = Scores(9, 6, 4);
            // Adds a row for ranking 20 at the end of each table.
            cGGA.lBranchesSemifinalPlayoffScores.Add(new GGAScore { iRanking = 20, dValue = 1 });
            cGGA.lBranchesPlayoffScores = Scores(90, 60, 40);
            cGGA.lBranchesPlayoffScores.Add(new GGAScore { iRanking = 20, dValue = 10 });
            Playoff cPlayoff = Withdrawn();
            cPlayoff.lPlayoffGames.Add(Game("Finale", false));
            cPlayoff.lPlayoffGames.Add(Game("Semi", true, "A", "3", "B", "20", "C", Resources.ToAssign));

            CalculateGGARanking cRanking = new CalculateGGARanking(new Settings(), new Players(), cGGA, cPlayoff, RankingType.KingOfHearts);

            // A at place 3 gets 4; B at 20 gets 1 from the semifinal table's row, not 10 from the
            // final's; C, still to assign, gets 6, the semifinal table's value for place 2.
            Assert.Equal(4, cRanking.GetScores("A", "X").Item1);
            Assert.Equal(1, cRanking.GetScores("B", "X").Item1);
            Assert.Equal(6, cRanking.GetScores("C", "X").Item1);
        }

        [Fact]
        public void APlacingToAssignInThePlayoffRankingShowsThePointsOfThePlayoffTable()
        {
            Playoff cPlayoff = Withdrawn();
            cPlayoff.lPlayoffGames.Add(Game("Finale", false, "A", "1", "B", Resources.ToAssign));

            using (fGGARanking f = new fGGARanking(new ImageList(), new Settings { bGGAShowScore = true }, new Players(), Season(), cPlayoff, RankingType.KingOfHearts, 800, 600, true))
            {
                // The best placing's points in the playoff table (7), not in the season's (10).
                ListViewItem lviB = ProgramFolder.Find<ListView>(f, "lvStatusPlayoff").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "B");
                Assert.Equal("7", lviB.SubItems[4].Text.Trim());
            }
        }

        /// <summary>
        /// Calls a non-public instance method, as the framework does for a control's event.
        /// </summary>
        private static void Raise(object o, string sMethod, params object[] aArguments)
        {
            // GetMethod with NonPublic does not return private methods declared on base types, so
            // the loop climbs BaseType until one matches. Parameter types come from the arguments'
            // runtime types, so no argument may be null.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo mi = t.GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance, null, aArguments.Select(a => a.GetType()).ToArray(), null);
                if (mi != null)
                {
                    mi.Invoke(o, aArguments);
                    return;
                }
            }
            // No type in the chain declares a matching method.
            throw new MissingMethodException(sMethod);
        }

        private static ToolStripMenuItem PlayoffMenu(fMain f)
        {
            return (ToolStripMenuItem)ProgramFolder.Find<MenuStrip>(f, "msMain").Items["tsmiPlayoff"];
        }

        private static ToolStripMenuItem RankingsMenu(fMain f)
        {
            // Single throws unless exactly one drop-down item carries the playoff ranking text.
            return PlayoffMenu(f).DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == Resources.PlayoffRanking);
        }

        [Fact]
        public void GamesChosenThroughFPlayoffAreInThePlayoffFile()
        {
            ProgramFolder.Reset();
            ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, 2024), Season());
            Games cGames = new Games();
            // Scacchi belongs to another branch, so fPlayoff's list offers only the three King of
            // Hearts games.
            cGames.lGames.AddRange(new[] { "Catan", "Risiko", "Dixit" }.Select(s => new Game { sName = s, sBranch = Resources.KoH }));
            cGames.lGames.Add(new Game { sName = "Scacchi", sBranch = Resources.KoS });
            ProgramFolder.Write(Path.Combine(ProgramFolder.Files, "Games.xml"), cGames);

            using (fMain f = new fMain())
            {
                f.Show();
                // Admin runs before the menu is checked, so the playoff entries are present when
                // it is read.
                ProgramFolder.Admin(f);
                // GGA (4 playoff players) and King of Hearts (2) are offered, the branches with none are not.
                Assert.Equal(new[] { Resources.GGA, Resources.KingOfHearts }, PlayoffMenu(f).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                ProgramFolder.Answer<fPlayoff>(fp =>
                {
                    ListView lv = ProgramFolder.Find<ListView>(fp, "lvPlayoffGames");
                    Assert.Equal(new[] { "Catan", "Risiko", "Dixit" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
                    foreach (string sGame in new[] { "Catan", "Risiko", "Dixit" })
                    {
                        lv.Items.Cast<ListViewItem>().First(i => i.Text == sGame).Selected = true;
                        // Double-clicking a list item moves its game into the tree; the list is
                        // left with only Dixit once Dixit is moved back.
                        Raise(fp, "lvPlayoffGames_MouseDoubleClick", lv, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    }
                    TreeView tv = ProgramFolder.Find<TreeView>(fp, "tvPlayoff");
                    // A game moved back from the tree to the list leaves the playoff.
                    tv.SelectedNode = tv.Nodes[0].Nodes[2];
                    Raise(fp, "tvPlayoff_MouseDoubleClick", tv, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    Assert.Equal(new[] { "Dixit" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
                    tv.SelectedNode = tv.Nodes[0].Nodes[0];
                    // Marks Catan as semifinal only, so the file below saves true for it and false
                    // for Risiko.
                    tv.ContextMenuStrip.Items["tsmiSemifinal"].PerformClick();
                    ProgramFolder.Find<Button>(fp, "bOk").PerformClick();
                });
                // The King of Hearts entry, second in the order asserted above; it opens fPlayoff
                // modally, which is why the answer was queued first.
                PlayoffMenu(f).DropDownItems[1].PerformClick();

                Playoff cPlayoff = ProgramFolder.Read<Playoff>(fMain.GetPlayoffFilename(ProgramFolder.GGA, 2024, RankingType.KingOfHearts));
                Assert.Equal(new[] { "Catan", "Risiko" }, cPlayoff.lPlayoffGames.Select(g => g.sName));
                Assert.All(cPlayoff.lPlayoffGames, g => Assert.Equal(Resources.KoH, g.sBranch));
                Assert.Equal(new[] { true, false }, cPlayoff.lPlayoffGames.Select(g => g.bPlayoffSemifinalOnly));
                // The tree shows the playoff with its games, and the menu its ranking.
                TreeNode tnPlayoff = ProgramFolder.Find<TreeView>(f, "tvGGA").Nodes[Resources.ToPlayoff + Resources.KingOfHearts];
                Assert.Equal(new[] { "Catan", "Risiko" }, tnPlayoff.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { Resources.KingOfHearts }, RankingsMenu(f).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            }
            ProgramFolder.AssertAllAnswered();
        }

        [Fact]
        public void PlacingsEnteredInAPlayoffGameAreSavedInThePlayoffFileAndRanked()
        {
            ProgramFolder.Reset();
            // Season's Catan gives A and B the two King of Hearts seeds that fResults later
            // offers.
            ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, 2024), Season());
            Players cPlayers = new Players();
            cPlayers.lPlayers.AddRange(new[] { "A", "B", "C", "D" }.Select(s => new Player { sLastName = s, sName = "X" }));
            ProgramFolder.Write(Path.Combine(ProgramFolder.Files, "Players.xml"), cPlayers);
            Playoff cPlayoff = Withdrawn();
            // One semifinal game with no placings yet.
            cPlayoff.lPlayoffGames.Add(Game("Semi", true));
            ProgramFolder.Write(fMain.GetPlayoffFilename(ProgramFolder.GGA, 2024, RankingType.KingOfHearts), cPlayoff);

            using (fMain f = new fMain())
            {
                f.Show();
                ProgramFolder.Admin(f);
                ProgramFolder.Answer<fResults>(fr =>
                {
                    ListView lv = ProgramFolder.Find<ListView>(fr, "lvResults");
                    // Only the seeds of the regular ranking are offered.
                    Assert.Equal(new[] { "A", "B" }, lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).OrderBy(s => s));
                    // The first fScore shown gets its label 2 clicked, the second its label 1; the
                    // saved placings show A at 02 and B at 01.
                    ProgramFolder.Answer<fScore>(fs => Raise(fs.GetLabel(2), "OnClick", EventArgs.Empty));
                    ProgramFolder.Answer<fScore>(fs => Raise(fs.GetLabel(1), "OnClick", EventArgs.Empty));
                    // The placings are entered after this answer, as fScore is modal.
                    fr.BeginInvoke((Action)(() =>
                    {
                        foreach (string sLastName in new[] { "A", "B" })
                        {
                            lv.Items.Cast<ListViewItem>().First(i => i.SubItems[2].Text == sLastName).Selected = true;
                            Raise(lv, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                        }
                        ProgramFolder.Find<Button>(fr, "bOk").PerformClick();
                    }));
                });
                TreeNode tnGame = ProgramFolder.Find<TreeView>(f, "tvGGA").Nodes[Resources.ToPlayoff + Resources.KingOfHearts].Nodes[0];
                // Fires the main window's handler for a double-click on the playoff's first game
                // node, which opens fResults.
                Raise(f, "tvGGA_PlayoffGameDoubleClick", f, new TreeNodeMouseClickEventArgs(tnGame, MouseButtons.Left, 2, 0, 0));

                cPlayoff = ProgramFolder.Read<Playoff>(fMain.GetPlayoffFilename(ProgramFolder.GGA, 2024, RankingType.KingOfHearts));
                // Placings are saved as two-digit strings.
                Assert.Equal(new[] { "A 02", "B 01" }, cPlayoff.lPlayoffGames[0].lGGAGameRankings.Select(r => r.sLastName + " " + r.sRanking).OrderBy(s => s));

                // The playoff ranking: start points plus the semifinal's points.
                string[] asRows = null;
                ProgramFolder.Answer<fGGARanking>(fg =>
                {
                    asRows = ProgramFolder.Find<ListView>(fg, "lvStatusPlayoff").Items.Cast<ListViewItem>()
                        .Select(i => i.SubItems[1].Text + " " + i.SubItems[5].Text.Trim()).ToArray();
                    fg.Close();
                });
                RankingsMenu(f).DropDownItems[0].PerformClick();
                // A: 100 + 1 for place 2 in the semifinal table = 101; B: 50 + 3 for place 1 = 53.
                Assert.Equal(new[] { "A 101", "B 53" }, asRows);
            }
            ProgramFolder.AssertAllAnswered();
        }
    }
}
