/*
 * Checks what the main window builds from the files at start: the newest season's games in a tree
 * by branch, the season and its status in the title, and which edit buttons and menu items an
 * administrator gets. It also pins the naming of season and playoff files, so that no playoff file
 * name can pass for a season.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Galviren.Properties;
using Xunit;

namespace Galviren.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowShowsTheNewestSeasonsGamesUnderTheirBranches()
        {
            ProgramFolder.Reset();
            // An older season with a game of its own must not show, because the window takes the
            // newest year.
            GGA cOld = new GGA { iYear = 2023 };
            cOld.lGGAGames.Add(new GGAGame { sName = "Old", sBranch = Resources.KoH });
            ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, 2023), cOld);
            GGA cGGA = new GGA { iYear = 2024 };
            cGGA.lGGAGames.Add(new GGAGame { sName = "Catan", sBranch = Resources.KoH });
            cGGA.lGGAGames.Add(new GGAGame { sName = "Scacchi", sBranch = Resources.KoS });
            cGGA.lGGAGames.Add(new GGAGame { sName = "Risiko", sBranch = Resources.KoH });
            ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, 2024), cGGA);
            // The catalogue lists only Catan, yet the tree shows all three season games, so the
            // tree is built from the season file.
            Games cGames = new Games();
            cGames.lGames.Add(new Game { sName = "Catan", sBranch = Resources.KoH });
            ProgramFolder.Write(Path.Combine(ProgramFolder.Files, "Games.xml"), cGames);

            using (fMain f = new fMain())
            {
                f.Show();
                TreeView tv = ProgramFolder.Find<TreeView>(f, "tvGGA");
                // All four branches always appear, in this order, even when one has no game.
                Assert.Equal(new[] { Resources.KingOfHearts, Resources.KingOfDiamonds, Resources.KingOfClubs, Resources.KingOfSpades },
                    tv.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Catan", "Risiko" }, tv.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Empty(tv.Nodes[1].Nodes);
                Assert.Equal(new[] { "Scacchi" }, tv.Nodes[3].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Season 2024 is titled 2023-2024. The status shown is StatusToPlay, while the
                // test leaves sStatus unset.
                Assert.Contains("2023-2024", f.Text);
                Assert.Contains(Resources.StatusToPlay, f.Text);
            }
            // The settings file exists after the window closes, although the test wrote none.
            Assert.True(File.Exists(Path.Combine(ProgramFolder.Files, Resources.Settings)));
        }

        [Fact]
        public void OnlyTheAdministratorEditsSeasonsAndChoosesPlayoffGames()
        {
            ProgramFolder.Reset();
            ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, 2024), new GGA { iYear = 2024, iStatusPlayoffPlayers = 4 });
            // A plain user first, then an administrator, each with a new window.
            foreach (bool bAdmin in new[] { false, true })
            {
                using (fMain f = new fMain())
                {
                    f.Show();
                    if (bAdmin)
                    {
                        ProgramFolder.Admin(f);
                    }
                    bool[] abShown = null;
                    ProgramFolder.Answer<fGGAs>(fs =>
                    {
                        abShown = new[] { "bAdd", "bEdit", "bDelete" }.Select(s => ProgramFolder.Find<Button>(fs, s).Visible).ToArray();
                        ProgramFolder.Find<Button>(fs, "bCancel").PerformClick();
                    });
                    ProgramFolder.ClickMenu(f, "tsmiGGAs");
                    // Add, Edit and Delete are visible only for the administrator.
                    Assert.Equal(new[] { bAdmin, bAdmin, bAdmin }, abShown);
                    ToolStripMenuItem tsmiPlayoff = (ToolStripMenuItem)f.MainMenuStrip.Items["tsmiPlayoff"];
                    // The GGA item of the playoff menu is likewise present only for the
                    // administrator.
                    Assert.Equal(bAdmin, tsmiPlayoff.DropDownItems.Cast<ToolStripItem>().Any(i => i.Text == Resources.GGA));
                }
            }
            ProgramFolder.AssertAllAnswered();
        }

        [Fact]
        public void PlayoffFileNamesDifferPerTypeAndNeverMatchTheSeasonPattern()
        {
            // A season file is Galviren, a four-digit year and .xml, for example
            // Galviren.2024.xml.
            Regex rSeason = new Regex(@"^Galviren\.\d{4}\.xml$");
            var asNames = new[] { RankingType.GGA, RankingType.KingOfHearts, RankingType.KingOfDiamonds, RankingType.KingOfClubs, RankingType.KingOfSpades }
                .Select(rt => Path.GetFileName(fMain.GetPlayoffFilename("x", 2024, rt))).ToList();
            // No two ranking types share a playoff file name.
            Assert.Equal(asNames.Count, asNames.Distinct().Count());
            foreach (var (sName, rt) in asNames.Zip(new[] { RankingType.GGA, RankingType.KingOfHearts, RankingType.KingOfDiamonds, RankingType.KingOfClubs, RankingType.KingOfSpades }, (s, r) => (s, r)))
            {
                // Each name is the type's root, then the year, then the extension, all beginning
                // with the common root.
                Assert.Equal(fMain.GetPlayoffFilenameRoot(rt) + "2024" + fMain.GetExtension(), sName);
                Assert.StartsWith(fMain.GetPlayoffFilenameRoot(), sName);
                // No playoff name matches the season pattern, while the season name checked below
                // does.
                Assert.DoesNotMatch(rSeason, sName);
            }
            Assert.Matches(rSeason, Path.GetFileName(fMain.GetGGAFilename("x", 2024)));
        }
    }
}
