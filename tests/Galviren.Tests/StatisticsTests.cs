/*
 * Writes three seasons with known results and checks what fStatistics and fHallOfFame show for
 * them. WriteSeason builds one season file from compact game strings, and WriteSeasons writes the
 * fixed set that every test uses. Rows reads all trimmed columns of a list, and OpenFromMenu
 * queues the handler for the window a menu item opens before clicking it. The 2025 season has
 * status StatusToPlay, so the asserted figures come from 2023 and 2024 only.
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
    public class StatisticsTests
    {
        /// <summary>
        /// A season scored 10, 6, 4, 2 for places 1 to 4, with no playoff; each game is
        /// "branch|name|Last Name,Last Name,..." in finishing order.
        /// </summary>
        private static void WriteSeason(int iYear, int iStartYear, string sStatus, params string[] asGames)
        {
            // Both playoff counts are 0, so no playoff scores are involved.
            GGA cGGA = new GGA { iYear = iYear, iStartYear = iStartYear, sStatus = sStatus, iStatusPlayoffPlayers = 0, iKingOfHeartsPlayoffPlayers = 0 };
            for (int i = 1; i <= 4; i++)
            {
                // Position i takes entry i-1 of 10, 6, 4, 2, so second place gets 6.
                cGGA.lGGAScores.Add(new GGAScore { iRanking = i, dValue = new[] { 10, 6, 4, 2 }[i - 1] });
            }
            foreach (string[] asGame in asGames.Select(s => s.Split('|')))
            {
                GGAGame cGame = new GGAGame { sBranch = asGame[0], sName = asGame[1] };
                string[] asPlayers = asGame[2].Split(',');
                for (int i = 0; i < asPlayers.Length; i++)
                {
                    // Each name is split at the space: "Rossi Mario" gives last name Rossi and
                    // name Mario. Rankings are "1", "2", and so on, in list order.
                    cGame.lGGAGameRankings.Add(new GGAGameRanking { sLastName = asPlayers[i].Split(' ')[0], sName = asPlayers[i].Split(' ')[1], sRanking = (i + 1).ToString() });
                }
                cGGA.lGGAGames.Add(cGame);
            }
            ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, iYear), cGGA);
        }

        /// <summary>
        /// GGA: Rossi wins both years (16 points); Verdi is 3rd in 2023 and 2nd in 2024. The season
        /// still to play must be left out.
        /// </summary>
        private static void WriteSeasons(int iStartYear2024 = 0)
        {
            ProgramFolder.Reset();
            // 2023: Rossi 10+6=16, Bianchi 4+10=14, Verdi 6.
            WriteSeason(2023, 0, Resources.StatusEnded, Resources.KoH + "|Catan|Rossi Mario,Verdi Anna,Bianchi Luca", Resources.KoS + "|Scacchi|Bianchi Luca,Rossi Mario");
            // 2024: Rossi 10+6=16, Verdi 4+10=14, Bianchi 6, Neri 2; iStartYear2024 is stored as
            // this season's start year.
            WriteSeason(2024, iStartYear2024, Resources.StatusEnded, Resources.KoH + "|Catan|Rossi Mario,Bianchi Luca,Verdi Anna,Neri Sara", Resources.KoD + "|Risiko|Verdi Anna,Rossi Mario");
            // Neri wins here, but this season is left out of every figure.
            WriteSeason(2025, 0, Resources.StatusToPlay, Resources.KoH + "|Catan|Neri Sara,Rossi Mario");
        }

        private static string[][] Rows(ListView lv)
        {
            // Every column of every row, trimmed.
            return lv.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.Trim()).ToArray()).ToArray();
        }

        /// <summary>
        /// Clicks a menu entry of the main window; act gets the window it opens, which is then closed.
        /// </summary>
        private static void OpenFromMenu<T>(fMain f, string sMenuItem, Action<T> act) where T : Form
        {
            // Closing the window lets PerformClick below return.
            ProgramFolder.Answer<T>(fForm => { act(fForm); fForm.Close(); });
            ((ToolStripItem)typeof(fMain).GetField(sMenuItem, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
        }

        [Fact]
        public void StatisticsMenuShowsFiguresOfTheEndedSeasonsAndSavesTheFilters()
        {
            WriteSeasons();
            // With this set, the filter chosen in the window is written to the settings file.
            Settings cSettings = new Settings { bSaveStatisticFiltersValue = true };
            string sSettings = Path.Combine(ProgramFolder.Files, Resources.Settings);
            ProgramFolder.Write(sSettings, cSettings);
            string[][] aasGeneral = null, aasGames = null, aasPlayers = null, aasRanking = null;

            using (fMain f = new fMain())
            {
                f.Show();
                // General figures: 5+6=11 entries; four players; 2+2=4 games with three distinct
                // names; Catan, Scacchi and Risiko were won by Rossi, Bianchi and Verdi.
                OpenFromMenu<fStatistics>(f, "tsmiStatisticsGeneral", fs => aasGeneral = Rows(ProgramFolder.Find<ListView>(fs, "lvStatistics")));
                OpenFromMenu<fStatistics>(f, "tsmiStatisticsGames", fs => aasGames = Rows(ProgramFolder.Find<ListView>(fs, "lvStatistics")));
                // Verdi's best season is 2023-2024, in place 2 with 14 points; the worst is
                // 2022-2023, in place 3.
                OpenFromMenu<fStatistics>(f, "tsmiStatisticsPlayers", fs =>
                {
                    aasPlayers = Rows(ProgramFolder.Find<ListView>(fs, "lvStatistics"));
                    // Filter 2 is the value that must be saved.
                    ProgramFolder.Find<ComboBox>(fs, "cbFilter").SelectedIndex = 2;
                });
                OpenFromMenu<fStatistics>(f, "tsmiStatisticsRankingGGA", fs => aasRanking = Rows(ProgramFolder.Find<ListView>(fs, "lvStatistics")));
            }
            ProgramFolder.AssertAllAnswered();

            // Seasons, entries, players, games, distinct games, players with a game won
            Assert.Equal(new[] { "2", "11", "4", "4", "3", "3" }, aasGeneral.Take(6).Select(r => r[1]));
            // Played, first and last season, entries, most and fewest entries, most wins, winner
            Assert.Equal(new[] { "2", "2022-2023", "2023-2024", "7" }, aasGames.Single(r => r[1] == "Catan").Skip(2).Take(4));
            // Catan had 3 entries in 2023 and 4 in 2024, so the most is 4 and the fewest 3; Rossi
            // won it twice.
            Assert.Equal(new[] { "4", "3", "2", "Rossi Mario" }, aasGames.Single(r => r[1] == "Catan").Skip(7));
            // Seasons, first, last, best season and place, worst season and place
            Assert.Equal(new[] { "2", "2022-2023", "2023-2024", "2023-2024", "2", "2022-2023", "3" }, aasPlayers.Single(r => r[1] == "Verdi").Skip(3).Take(7));
            // GGA won, GGA score, branches won, firsts, seconds, thirds, presences
            string[] asRossi = aasRanking.Single(r => r[1] == "Rossi");
            // Rossi has 16+16=32 points, is first in Catan both years and second in Scacchi and
            // Risiko, with four entries.
            Assert.Equal(new[] { "2", "32", "2", "2", "2", "0", "4" }, new[] { 3, 4, 6, 7, 8, 9, 11 }.Select(i => asRossi[i]));
            // The filter index set in the players window was saved.
            Assert.Equal(2, ProgramFolder.Read<Settings>(sSettings).cStatisticFilters.iPlayersFilter);
        }

        [Fact]
        public void MultiYearRankingOpensWithTheMostWinsFirst()
        {
            WriteSeasons();
            ListViewItem lviFirst = null;

            using (fMain f = new fMain())
            {
                f.Show();
                OpenFromMenu<fStatistics>(f, "tsmiStatisticsRankingGGA", fs =>
                {
                    // Xvfb has no window manager to activate the window, whose first activation numbers the rows.
                    typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fs, new object[] { EventArgs.Empty });
                    // Read after activation, so the row carries its number.
                    lviFirst = ProgramFolder.Find<ListView>(fs, "lvStatistics").Items[0];
                });
            }
            ProgramFolder.AssertAllAnswered();

            // Rossi, with two wins, is first and numbered 1.
            Assert.Equal(new[] { "1", "Rossi", "Mario", "2" }, lviFirst.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text.Trim()));
            Assert.Equal(14, lviFirst.ImageIndex);
        }

        [Fact]
        public void SearchButtonSelectsTheFirstPlayerMatchingTheSearch()
        {
            WriteSeasons();
            // Opened directly, without fMain.
            using (fStatistics f = new fStatistics(new ImageList(), new Settings(), new Players(), ProgramFolder.GGA, StatisticType.Players, RankingType.GGA, 1000, 700))
            {
                f.Show();
                ProgramFolder.Answer<fSearchPlayer>(fsp =>
                {
                    // The lower-case "ann" in the name field matches Verdi's name, Anna.
                    ProgramFolder.Find<TextBox>(fsp, "tbName").Text = "ann";
                    ProgramFolder.Find<Button>(fsp, "bOk").PerformClick();
                });
                ProgramFolder.Find<Button>(f, "bSearch").PerformClick();

                ListView lv = ProgramFolder.Find<ListView>(f, "lvStatistics");
                // Single: exactly one row is selected.
                Assert.Equal("Verdi", lv.SelectedItems.Cast<ListViewItem>().Single().SubItems[1].Text);
            }
            ProgramFolder.AssertAllAnswered();
        }

        [Fact]
        public void HallOfFameNamesTheWinnersOfEachTitleOrNotAssigned()
        {
            WriteSeasons();
            Players cPlayers = new Players();
            // Verdi and Neri are given as women; the other players are not in this list.
            cPlayers.lPlayers.Add(new Player { sLastName = "Verdi", sName = "Anna", bMan = false });
            cPlayers.lPlayers.Add(new Player { sLastName = "Neri", sName = "Sara", bMan = false });

            using (fHallOfFame f = new fHallOfFame(new ImageList(), new Settings(), cPlayers, ProgramFolder.GGA, 1000, 700))
            {
                // Lists the season nodes under title iTitle of the named tree.
                Func<string, int, string[]> Titles = (sTree, iTitle) => ProgramFolder.Find<TreeView>(f, sTree).Nodes[iTitle].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                string sNotAssigned = " " + Resources.NotAssigned;

                // Each title lists the newest season first.
                Assert.Equal(new[] { "2023-2024 Rossi Mario", "2022-2023 Rossi Mario" }, Titles("tvMen", 0));
                Assert.Equal(new[] { "2023-2024 Verdi Anna", "2022-2023 Verdi Anna" }, Titles("tvWomen", 0));
                Assert.Equal(new[] { "2023-2024 Rossi Mario", "2022-2023" + sNotAssigned }, Titles("tvMen", 2));
                Assert.Equal(new[] { "2023-2024 Verdi Anna", "2022-2023" + sNotAssigned }, Titles("tvWomen", 2));
                // A season with no winner reads as the season followed by NotAssigned.
                Assert.Equal(new[] { "2023-2024" + sNotAssigned, "2022-2023 Bianchi Luca" }, Titles("tvMen", 4));
                Assert.Equal(new[] { "2023-2024" + sNotAssigned, "2022-2023" + sNotAssigned }, Titles("tvWomen", 4));
            }
        }

        [Fact]
        public void HallOfFameTitleShowsTheStartYearOfTheSeasons()
        {
            // The 2024 season gets start year 2022.
            WriteSeasons(2022);
            string sTitle = null, sNode = null;

            using (fMain f = new fMain())
            {
                f.Show();
                OpenFromMenu<fHallOfFame>(f, "tsmiHallOfFame", fh =>
                {
                    sTitle = fh.Text;
                    sNode = ProgramFolder.Find<TreeView>(fh, "tvMen").Nodes[0].Nodes[0].Text;
                });
            }
            ProgramFolder.AssertAllAnswered();

            // Its node shows 2022-2024, from the start year to the season year.
            Assert.Equal("2022-2024 Rossi Mario", sNode);
            // The window title uses that same range.
            Assert.Equal(Resources.HallOfFame + " [Dal 2022-2023 al 2022-2024]", sTitle);
        }
    }
}
