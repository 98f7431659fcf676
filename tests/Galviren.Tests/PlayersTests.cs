/*
 * Exercises the player list three ways: from the main window's Players menu, through
 * PlayersManager.OpenPlayers, and through an fPlayers window built directly. The first two tests
 * seed the program folder with XML files, drive the dialog, then read the files back to see what
 * was saved. A dialog or message box shown modally is answered through ProgramFolder's queue, so
 * each answer is queued before the action that opens it. Answers are taken in queue order, and
 * AssertAllAnswered ends each test by failing if any answer went unused.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Galviren.Tests
{
    public class PlayersTests
    {
        /// <summary>
        /// The players file under the program's Files folder; the first two tests write it before
        /// acting and read it back afterwards.
        /// </summary>
        private static string PlayersFile => Path.Combine(ProgramFolder.Files, "Players.xml");

        /// <summary>
        /// Holds only Rossi Mario; the first test expects him back from the file with bMan True and
        /// bHidden False, though neither flag is set here.
        /// </summary>
        private static Players OnePlayer()
        {
            Players cPlayers = new Players();
            cPlayers.lPlayers.Add(new Player { sLastName = "Rossi", sName = "Mario" });
            return cPlayers;
        }

        /// <summary>
        /// Only sets the last name and name boxes; callers then click bAdd or bEdit.
        /// </summary>
        private static void Fill(fPlayers f, string sLastName, string sName)
        {
            ProgramFolder.Find<TextBox>(f, "tbLastName").Text = sLastName;
            ProgramFolder.Find<TextBox>(f, "tbName").Text = sName;
        }

        [Fact]
        public void MainWindowLoadsThePlayersAndItsMenuSavesThem()
        {
            // Reset empties Files and Temp, so only the file written next is present when fMain
            // loads.
            ProgramFolder.Reset();
            ProgramFolder.Write(PlayersFile, OnePlayer());

            using (fMain f = new fMain())
            {
                // Queued before the menu click because that click shows fPlayers modally and
                // returns only after it closes; ProgramFolder's timer runs this answer while the
                // dialog's message loop is pumping.
                ProgramFolder.Answer<fPlayers>(d =>
                {
                    Assert.Equal("Rossi", ProgramFolder.Find<ListView>(d, "lvPlayers").Items[0].Text);
                    Fill(d, "Bianchi", "Anna");
                    // The saved file below must show bMan False and bHidden True for the new
                    // player.
                    ProgramFolder.Find<RadioButton>(d, "rbWoman").Checked = true;
                    ProgramFolder.Find<CheckBox>(d, "cbHidden").Checked = true;
                    ProgramFolder.Find<Button>(d, "bAdd").PerformClick();
                    ProgramFolder.Find<Button>(d, "bOk").PerformClick();
                });
                ProgramFolder.Find<MenuStrip>(f, "msMain").Items["tsmiPlayers"].PerformClick();
            }
            Players cSaved = ProgramFolder.Read<Players>(PlayersFile);
            // Bianchi comes first in the saved list although she was added after Rossi.
            Assert.Equal(new[] { "Bianchi Anna False True", "Rossi Mario True False" },
                cSaved.lPlayers.Select(p => p.sLastName + " " + p.sName + " " + p.bMan + " " + p.bHidden));

            // A restart lists both again; Cancel without changes closes at once.
            using (fMain f = new fMain())
            {
                ProgramFolder.Answer<fPlayers>(d =>
                {
                    Assert.Equal(2, ProgramFolder.Find<ListView>(d, "lvPlayers").Items.Count);
                    Assert.Equal(7, ProgramFolder.Find<ListView>(d, "lvPlayers").Items[0].ImageIndex);
                    ProgramFolder.Find<Button>(d, "bCancel").PerformClick();
                });
                ProgramFolder.Find<MenuStrip>(f, "msMain").Items["tsmiPlayers"].PerformClick();
            }
            // Fails unless both fPlayers answers were used, so both dialogs really opened.
            ProgramFolder.AssertAllAnswered();
        }

        [Fact]
        public void RenameReachesPlayersSeasonPlayoffCircuitAndTheSeasonPassedIn()
        {
            ProgramFolder.Reset();
            // The circuit file written below goes in this folder; the 2023 file in it is made
            // unreadable further down.
            string sCircuits = Path.Combine(ProgramFolder.Files, "Circuits");
            Directory.CreateDirectory(sCircuits);
            GGAGame cGame = new GGAGame { sName = "Catan" };
            cGame.lGGAGameRankings.Add(new GGAGameRanking { sLastName = "Rossi", sName = "Mario", sRanking = "1" });
            GGA cSeason = new GGA { iYear = 2024 };
            cSeason.lGGAGames.Add(cGame);
            ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, 2024), cSeason);
            Playoff cPlayoff = new Playoff { iYear = 2024 };
            // The same game object goes into the playoff, so the season and playoff files both
            // start with Rossi Mario at place 1.
            cPlayoff.lPlayoffGames.Add(cGame);
            string sPlayoff = fMain.GetPlayoffFilename(ProgramFolder.GGA, 2024, RankingType.GGA);
            ProgramFolder.Write(sPlayoff, cPlayoff);
            Circuit cCircuit = new Circuit { iYear = 2024 };
            cCircuit.lCircuitGames.Add(new CircuitGame());
            // Rossi Mario appears in the circuit only as opponent 2, and Bianchi Anna as player 1;
            // the final check expects only the opponent to be renamed.
            cCircuit.lCircuitGames[0].lCircuitGameScore.Add(new CircuitGameScore { sLastName1 = "Bianchi", sName1 = "Anna", sOpponentLastName2 = "Rossi", sOpponentName2 = "Mario" });
            string sCircuit = Path.Combine(sCircuits, "Bubo.Test.2024.xml");
            ProgramFolder.Write(sCircuit, cCircuit);
            // Unreadable season, playoff and circuit files are reported and skipped.
            foreach (string sBad in new[] { fMain.GetGGAFilename(ProgramFolder.GGA, 2023), fMain.GetPlayoffFilename(ProgramFolder.GGA, 2023, RankingType.GGA), Path.Combine(sCircuits, "Bubo.Test.2023.xml") })
            {
                // "?" is not valid XML, so reading any of these 2023 files fails and must be
                // reported rather than stop the rename.
                File.WriteAllText(sBad, "?");
            }
            Players cPlayers = OnePlayer();
            // Keeps the original reference so Assert.Same can check it after OpenPlayers, which
            // takes cPlayers by ref.
            Players cGiven = cPlayers;
            GGA cGGA = ProgramFolder.Read<GGA>(fMain.GetGGAFilename(ProgramFolder.GGA, 2024));

            // The dialog's answer comes first and the three OK clicks after it, one per unreadable
            // file, because the queue is only ever matched at its head.
            ProgramFolder.Answer<fPlayers>(d =>
            {
                ProgramFolder.Find<ListView>(d, "lvPlayers").Items[0].Selected = true;
                // Only the last name box is changed; the saved "Verdi Mario" shows the first name
                // survives the edit.
                ProgramFolder.Find<TextBox>(d, "tbLastName").Text = "Verdi";
                ProgramFolder.Find<Button>(d, "bEdit").PerformClick();
                ProgramFolder.Find<Button>(d, "bOk").PerformClick();
            });
            for (int i = 0; i < 3; i++)
            {
                ProgramFolder.AnswerMessageBox("OK");
            }
            Assert.True(new PlayersManager(ProgramFolder.GGA, PlayersFile).OpenPlayers(null, ref cPlayers, cGGA, new ImageList(), 800, 600));

            // OpenPlayers must not swap the caller's Players object for a new one.
            Assert.Same(cGiven, cPlayers);
            Assert.Equal("Verdi Mario", string.Join("|", ProgramFolder.Read<Players>(PlayersFile).lPlayers.Select(p => p.sLastName + " " + p.sName)));
            Assert.Equal("Verdi", ProgramFolder.Read<GGA>(fMain.GetGGAFilename(ProgramFolder.GGA, 2024)).lGGAGames[0].lGGAGameRankings[0].sLastName);
            Assert.Equal("Verdi", ProgramFolder.Read<Playoff>(sPlayoff).lPlayoffGames[0].lGGAGameRankings[0].sLastName);
            CircuitGameScore cScore = ProgramFolder.Read<Circuit>(sCircuit).lCircuitGames[0].lCircuitGameScore[0];
            Assert.Equal("Verdi Mario Bianchi", cScore.sOpponentLastName2 + " " + cScore.sOpponentName2 + " " + cScore.sLastName1);
            // cGGA was read before the call and passed in; the rename must reach this in-memory
            // copy, not only the file on disk.
            Assert.Equal("Verdi", cGGA.lGGAGames[0].lGGAGameRankings[0].sLastName);
            ProgramFolder.AssertAllAnswered();
        }

        [Fact]
        public void EmptyNamesAndDuplicatesAreRefusedAndCancelAfterAChangeAsks()
        {
            // No Reset: this test touches no files and builds the window directly with its own
            // ModifiedPlayers.
            ModifiedPlayers cModifiedPlayers = new ModifiedPlayers(ProgramFolder.GGA);
            using (fPlayers f = new fPlayers(new ImageList(), OnePlayer(), cModifiedPlayers, ProgramFolder.GGA, 2024, 800, 600))
            {
                // Show rather than ShowDialog, so each click runs synchronously; a message box
                // raised by a click is still modal, which is why each OK is queued before its
                // click.
                f.Show();
                ListView lv = ProgramFolder.Find<ListView>(f, "lvPlayers");
                // Each pair is refused with a message box: missing name, missing last name, a
                // blank last name, and a duplicate of Rossi Mario.
                foreach (var asPlayer in new[] { new[] { "Bianchi", "" }, new[] { "", "Anna" }, new[] { " ", "" }, new[] { "Rossi", "Mario" } })
                {
                    ProgramFolder.AnswerMessageBox("OK");
                    Fill(f, asPlayer[0], asPlayer[1]);
                    ProgramFolder.Find<Button>(f, "bAdd").PerformClick();
                }
                Fill(f, "Bianchi", "Anna");
                ProgramFolder.Find<Button>(f, "bAdd").PerformClick();
                // Only the valid Bianchi Anna was added, listed before Rossi.
                Assert.Equal(new[] { "Bianchi", "Rossi" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));

                // Renaming Bianchi Anna to the present Rossi Mario is refused as well.
                lv.Items[0].Selected = true;
                ProgramFolder.AnswerMessageBox("OK");
                Fill(f, "Rossi", "Mario");
                ProgramFolder.Find<Button>(f, "bEdit").PerformClick();
                Assert.Equal("Bianchi", lv.Items[0].Text);
                // The refused rename leaves nothing in lModifiedPlayers.
                Assert.Empty(cModifiedPlayers.lModifiedPlayers);

                // The add above counts as a change, so Cancel asks: No keeps the window open with
                // DialogResult None, and Yes sets Cancel.
                ProgramFolder.AnswerMessageBox("No");
                ProgramFolder.Find<Button>(f, "bCancel").PerformClick();
                Assert.Equal(DialogResult.None, f.DialogResult);
                ProgramFolder.AnswerMessageBox("Yes");
                ProgramFolder.Find<Button>(f, "bCancel").PerformClick();
                Assert.Equal(DialogResult.Cancel, f.DialogResult);
            }
            ProgramFolder.AssertAllAnswered();
        }
    }
}
