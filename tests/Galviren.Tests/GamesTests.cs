/*
 * Drives the games catalogue through its windows and checks what the edits leave behind. NewGames
 * gives each test a fresh catalogue of Catan under KoH and Risiko under KoD. Handlers for the
 * fGames and fGame dialogs are handed to ProgramFolder.Answer before the click that opens them,
 * and Fill builds the handler that fills in a game and presses Ok. The rename test then reads back
 * the catalogue, season and playoff files and the main window's tree. The other tests count the
 * games left in the list window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Galviren.Properties;
using Xunit;

namespace Galviren.Tests
{
    public class GamesTests
    {
        /// <summary>
        /// A new Games on each call, so no test sees another's edits. The two games sit in
        /// different branches, which lets the rename test tell the moved game from the one left
        /// alone.
        /// </summary>
        private static Games NewGames()
        {
            Games cGames = new Games();
            cGames.lGames.Add(new Game { sName = "Catan", sBranch = Resources.KoH });
            cGames.lGames.Add(new Game { sName = "Risiko", sBranch = Resources.KoD });
            return cGames;
        }

        /// <summary>
        /// The handler sets the branch combo by its shown text, types the name and presses Ok, so
        /// the dialog's own checks run. Example: Fill(Resources.KingOfSpades, "Coloni") is stored
        /// with branch KoS, as the catalogue check in the rename test reads back.
        /// </summary>
        private static Action<fGame> Fill(string sBranch, string sName)
        {
            return g =>
            {
                ProgramFolder.Find<ComboBox>(g, "cbBranch").Text = sBranch;
                ProgramFolder.Find<TextBox>(g, "tbName").Text = sName;
                ProgramFolder.Find<Button>(g, "bOk").PerformClick();
            };
        }

        [Fact]
        public void RenamedAndMovedGameIsHandedOnToSeasonAndPlayoffFiles()
        {
            ProgramFolder.Reset();
            ProgramFolder.Write(Path.Combine(ProgramFolder.Files, "Games.xml"), NewGames());
            // The ranking added under Catan is what the rename test later expects to find under
            // the renamed game.
            GGA cGGA = new GGA { iYear = 2024 };
            cGGA.lGGAGames.Add(new GGAGame { sName = "Catan", sBranch = Resources.KoH });
            cGGA.lGGAGames[0].lGGAGameRankings.Add(new GGAGameRanking { sName = "Anna", sLastName = "Rossi", sRanking = "1" });
            cGGA.lGGAGames.Add(new GGAGame { sName = "Risiko", sBranch = Resources.KoD });
            ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, 2024), cGGA);
            Playoff cPlayoff = new Playoff { iYear = 2024 };
            cPlayoff.lPlayoffGames.Add(new GGAGame { sName = "Catan", sBranch = Resources.KoH });
            // The name is kept so the same playoff file can be read back at the end.
            string sPlayoffFilename = fMain.GetPlayoffFilename(ProgramFolder.GGA, 2024, RankingType.GGA);
            ProgramFolder.Write(sPlayoffFilename, cPlayoff);

            using (fMain f = new fMain())
            {
                f.Show();
                // BeginInvoke defers the handler until the list window is up and handling
                // messages. It selects Catan, presses Edit, which meets the fGame handler
                // registered next, then presses Ok.
                ProgramFolder.Answer<fGames>(fg => fg.BeginInvoke(new Action(() =>
                {
                    ProgramFolder.Find<ListView>(fg, "lvGames").Items.Cast<ListViewItem>().First(lvi => lvi.Text == "Catan").Selected = true;
                    ProgramFolder.Find<Button>(fg, "bEdit").PerformClick();
                    ProgramFolder.Find<Button>(fg, "bOk").PerformClick();
                })));
                ProgramFolder.Answer(Fill(Resources.KingOfSpades, "Coloni"));
                // The assertions below rely on the list, edit and Ok steps having all run by the
                // time this menu click returns.
                ProgramFolder.ClickMenu(f, "tsmiGames");

                TreeView tv = ProgramFolder.Find<TreeView>(f, "tvGGA");
                // Node 0 is the King of Hearts branch and node 3 King of Spades, so moving Catan
                // empties hearts and Coloni shows under spades.
                Assert.Empty(tv.Nodes[0].Nodes);
                Assert.Equal("Coloni", tv.Nodes[3].Nodes[0].Text);
            }
            ProgramFolder.AssertAllAnswered();

            Games cGames = ProgramFolder.Read<Games>(Path.Combine(ProgramFolder.Files, "Games.xml"));
            // Sorted, because the catalogue's order isn't under test. The season list below is not
            // sorted, so the renamed game must keep its first place there.
            Assert.Equal(new[] { "Coloni " + Resources.KoS, "Risiko " + Resources.KoD }, cGames.lGames.Select(c => c.sName + " " + c.sBranch).OrderBy(s => s));
            cGGA = ProgramFolder.Read<GGA>(fMain.GetGGAFilename(ProgramFolder.GGA, 2024));
            Assert.Equal(new[] { "Coloni " + Resources.KoS, "Risiko " + Resources.KoD }, cGGA.lGGAGames.Select(c => c.sName + " " + c.sBranch));
            Assert.Equal("Rossi", cGGA.lGGAGames[0].lGGAGameRankings[0].sLastName);
            cPlayoff = ProgramFolder.Read<Playoff>(sPlayoffFilename);
            Assert.Equal("Coloni " + Resources.KoS, cPlayoff.lPlayoffGames[0].sName + " " + cPlayoff.lPlayoffGames[0].sBranch);
        }

        [Fact]
        public void AddingAGameAlreadyInTheCatalogueIsRefused()
        {
            int iGames;
            // Built straight from a catalogue, with no main window and no files.
            using (fGames f = new fGames(new ImageList(), NewGames(), new ModifiedGames(), 800, 600))
            {
                f.Show();
                // King of Hearts and Catan repeat the first entry of NewGames. The refusal shows a
                // message box, which is answered OK.
                ProgramFolder.Answer(Fill(Resources.KingOfHearts, "Catan"));
                ProgramFolder.AnswerMessageBox("OK");
                ProgramFolder.Find<Button>(f, "bAdd").PerformClick();
                iGames = f.GetGames().lGames.Count;
            }
            ProgramFolder.AssertAllAnswered();
            // Still the two games of NewGames, so the duplicate did not get in.
            Assert.Equal(2, iGames);
        }

        [Fact]
        public void GameDialogsAreDisposedOnceClosedAndACollectionLeavesTheProgramRunning()
        {
            // Holds each dialog so that IsDisposed can be read after the dialog has closed.
            List<fGame> lDialogs = new List<fGame>();
            int iGames;
            using (fGames f = new fGames(new ImageList(), NewGames(), new ModifiedGames(), 800, 600))
            {
                f.Show();
                for (int i = 0; i < 5; i++)
                {
                    // Ok with an empty name shows its message, then Annulla closes the dialog.
                    ProgramFolder.Answer<fGame>(g => g.BeginInvoke(new Action(() =>
                    {
                        lDialogs.Add(g);
                        ProgramFolder.Find<Button>(g, "bOk").PerformClick();
                        ProgramFolder.Find<Button>(g, "bCancel").PerformClick();
                    })));
                    ProgramFolder.AnswerMessageBox("OK");
                    ProgramFolder.Find<Button>(f, "bAdd").PerformClick();
                }
                // Finalized undisposed, a dialog lays out again from the finalizer thread, which can end the process.
                Assert.Equal(5, lDialogs.Count(g => g.IsDisposed));
                // Dropping these references lets the collection below finalize the five dialogs.
                lDialogs.Clear();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // After the collection an ordinary add still works: Carcassonne is new, so the
                // count goes from 2 to 3.
                ProgramFolder.Answer(Fill(Resources.KingOfHearts, "Carcassonne"));
                ProgramFolder.Find<Button>(f, "bAdd").PerformClick();
                iGames = f.GetGames().lGames.Count;
            }
            ProgramFolder.AssertAllAnswered();
            Assert.Equal(3, iGames);
        }
    }
}
