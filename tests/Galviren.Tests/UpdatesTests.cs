/*
 * Tests the update window and the main form against a folder named by the UpdateAddress setting,
 * which acts as the server: files are uploaded to it, offered from it and downloaded back into the
 * program folder. Each test first calls ProgramFolder.Reset. Where a test needs the server, it
 * wraps its work in a Server, so the folder is removed both on entry and on exit. Message boxes
 * and dialogs are answered by handlers queued before the click that raises them, and
 * AssertAllAnswered at the end checks that each queued answer was used. The website ranking tests
 * instead drive WebSiteRankingGenerator directly and compare its XML with the ranking classes' own
 * results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Galviren.Properties;
using Xunit;

namespace Galviren.Tests
{
    public class UpdatesTests
    {
        /// <summary>
        /// The folder that the update address of the tests (App.config) names, empty while the test starts
        /// and deleted after it; with the program's other folders.
        /// </summary>
        private sealed class Server : IDisposable
        {
            /// <summary>
            /// Read from App.config for each instance; a missing setting makes new Uri throw here,
            /// before any folder is touched.
            /// </summary>
            public readonly string Path = new Uri(ConfigurationManager.AppSettings["UpdateAddress"]).LocalPath;

            public Server()
            {
                // Deleting first clears anything an earlier failed run left behind. The server
                // folder itself is not created here, so a test that needs it to exist before
                // anything is uploaded creates it itself.
                Dispose();
                // System.IO.Path is written out in full because the Path field above hides the
                // class name inside Server.
                Directory.CreateDirectory(System.IO.Path.Combine(ProgramFolder.Files, "Circuits"));
                Directory.CreateDirectory(Temp);
            }

            public void Dispose()
            {
                if (Directory.Exists(Path))
                {
                    Directory.Delete(Path, true);
                }
            }
        }

        /// <summary>
        /// Recomputed on each access, so it follows ProgramFolder.Path.
        /// </summary>
        private static string Temp => Path.Combine(ProgramFolder.Path, "Temp");

        /// <summary>
        /// Builds the 2024 season: point values 10, 6 and 3 for rankings 1 to 3, and three games,
        /// each ranking the same three last names in a different order.
        /// </summary>
        private static GGA Season()
        {
            GGA cGGA = new GGA { iYear = 2024 };
            cGGA.lGGAScores.AddRange(new[] { new GGAScore { iRanking = 1, dValue = 10 }, new GGAScore { iRanking = 2, dValue = 6 }, new GGAScore { iRanking = 3, dValue = 3 } });
            string[][] aasGames = { new[] { "Catan", Resources.KoH, "Rossi", "Bianchi", "Verdi" }, new[] { "Scacchi", Resources.KoS, "Verdi", "Rossi", "Bianchi" }, new[] { "Risiko", Resources.KoH, "Verdi", "Bianchi", "Rossi" } };
            foreach (string[] asGame in aasGames)
            {
                GGAGame cGame = new GGAGame { sName = asGame[0], sBranch = asGame[1] };
                for (int i = 2; i < asGame.Length; i++)
                {
                    // The index starts at 2, past the game name and branch, so ranking i - 1 gives
                    // 1, 2 and 3 in the listed order: for Catan, Rossi is 1, Bianchi 2 and Verdi
                    // 3.
                    cGame.lGGAGameRankings.Add(new GGAGameRanking { sLastName = asGame[i], sName = "A", sRanking = (i - 1).ToString() });
                }
                cGGA.lGGAGames.Add(cGame);
            }
            return cGGA;
        }

        private static fUpdates Updates(Hashtable htVersions, Settings cSettings, bool bIsAdmin)
        {
            // Opens the window over the program folder's Games.xml and Players.xml for year 2024.
            // htVersions is the server's table of file versions; the first test reads it after the
            // upload to see what the window wrote into it.
            return new fUpdates("Galviren", bIsAdmin, htVersions, new ImageList(), cSettings, new Players(), Path.Combine(ProgramFolder.Files, "Games.xml"), Path.Combine(ProgramFolder.Files, "Players.xml"), 2024, 800, 600);
        }

        private static ListViewItem Row(fUpdates f, string sFile)
        {
            // Column 1 holds the file name and column 4 holds the status the tests check; Single
            // fails the test if the file is listed zero times or more than once.
            return ProgramFolder.Find<ListView>(f, "lvUpdates").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == sFile);
        }

        [Fact]
        public void UploadAsAdminReachesTheServerAndAnotherFolderDownloadsItAtStart()
        {
            ProgramFolder.Reset();
            using (Server cServer = new Server())
            {
                string sSeason = fMain.GetGGAFilename(ProgramFolder.GGA, 2024);
                string sPlayoff = fMain.GetPlayoffFilename(ProgramFolder.GGA, 2024, RankingType.GGA);
                ProgramFolder.Write(sSeason, Season());
                ProgramFolder.Write(sPlayoff, new Playoff { iYear = 2024 });
                DateTime dtSeason = new DateTime(2024, 5, 1, 10, 0, 0);
                // A fixed write time lets the test follow one version through the server copy, the
                // version table and the download back.
                File.SetLastWriteTime(sSeason, dtSeason);
                Hashtable htVersions = new Hashtable();

                using (fUpdates f = Updates(htVersions, new Settings { sWebsiteUsername = "club", sWebsitePassword = "secret" }, true))
                {
                    f.Show();
                    // Only the season file is listed; the playoff file written beside it has no
                    // row of its own, yet the later checks show that the server receives it too.
                    Assert.Equal(new[] { "Galviren.2024.xml" }, ProgramFolder.Find<ListView>(f, "lvUpdates").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                    // Queued before the click, this "Yes" answers the confirmation that bUpload
                    // raises.
                    ProgramFolder.AnswerMessageBox("Yes");
                    ProgramFolder.Find<Button>(f, "bUpload").PerformClick();
                    Assert.Equal(Resources.UpdateDataOk, Row(f, "Galviren.2024.xml").SubItems[4].Text);
                }
                // After the window closes, the server copy keeps the local write time, and
                // htVersions records that same time as the version of Galviren.2024.xml.
                Assert.Equal(dtSeason, File.GetLastWriteTime(fMain.GetGGAFilename(cServer.Path, 2024)));
                Assert.Equal(dtSeason, Convert.ToDateTime(htVersions["Galviren.2024.xml"]));
                DateTime dtPlayoff = File.GetLastWriteTime(fMain.GetPlayoffFilename(cServer.Path, 2024, RankingType.GGA));
                XmlDocument xmlWebsite = new XmlDocument();
                // For year 2024 the website file is named by the 2023-2024 season, and it holds
                // one Player element for each of the three players ranked in Season.
                xmlWebsite.Load(Path.Combine(cServer.Path, "Galviren", "GGA.2023-2024.xml"));
                Assert.Equal(3, xmlWebsite.SelectNodes("/Rankings/GGA/RegularSeason/Player").Count);

                // Another program folder, checking and updating at start (the settings' defaults)
                ProgramFolder.Reset();
                // Constructing fMain with default settings, which update automatically, downloads
                // from the server; a title naming 2023-2024 shows the season was loaded.
                using (fMain f = new fMain())
                {
                    Assert.Contains("2023-2024", f.Text);
                }
                // sSeason and sPlayoff still name the same paths, so these checks see the copies
                // fMain brought back, with the server's write times.
                Assert.Equal(dtSeason, File.GetLastWriteTime(sSeason));
                Assert.True(File.Exists(sPlayoff));
                Assert.Equal(dtPlayoff, File.GetLastWriteTime(sPlayoff));
                ProgramFolder.AssertAllAnswered();
            }
        }

        [Fact]
        public void StartOffersNewerFilesAndTheMenuDownloadsAndReloads()
        {
            List<string> lMessages = new List<string>();
            ProgramFolder.Reset();
            using (Server cServer = new Server())
            {
                // With automatic updates off, start-up only offers the newer server file instead
                // of downloading it.
                ProgramFolder.Write(Path.Combine(ProgramFolder.Files, Resources.Settings), new Settings { bAutomaticDataUpdates = false });
                Directory.CreateDirectory(cServer.Path);
                ProgramFolder.Write(fMain.GetGGAFilename(cServer.Path, 2024), Season());
                // The "No" refuses that offer and lMessages captures its text; a title without
                // 2024 shows that nothing was loaded.
                ProgramFolder.AnswerMessageBox("No", lMessages);
                using (fMain f = new fMain())
                {
                    f.Show();
                    Assert.DoesNotContain("2024", f.Text);

                    // Registered before the menu click, so it runs when the menu opens an
                    // fUpdates: it downloads, then closes with OK, after which the main form's
                    // title names the season.
                    ProgramFolder.Answer<fUpdates>(u =>
                    {
                        ProgramFolder.Find<Button>(u, "bDownload").PerformClick();
                        ProgramFolder.Find<Button>(u, "bOk").PerformClick();
                    });
                    f.MainMenuStrip.Items.Find("tsmiUpdates", true)[0].PerformClick();
                    Assert.Contains("2023-2024", f.Text);
                }
            }
            // Exactly one message box appeared: the offer made at start-up.
            Assert.EndsWith(": " + Resources.MsgUpdateFound, lMessages.Single());
            ProgramFolder.AssertAllAnswered();
        }

        [Fact]
        public void ProgramsCompareTheirVersionsPartByPart()
        {
            ProgramFolder.Reset();
            Directory.CreateDirectory(Path.Combine(ProgramFolder.Files, "Circuits"));
            string sGalviren = Path.Combine(ProgramFolder.Path, "Galviren.exe");
            // The test assembly, copied under the program's name, gives the window a local
            // executable whose version carries a "+" suffix after its numbers.
            File.Copy(typeof(fUpdates).Assembly.Location, sGalviren, true);   // product version "1.0.0+<commit>"
            try
            {
                // Compared part by part, 1.10.0 against 1.0.0 has equal first parts and 10 > 0 in
                // the second, so the server copy is newer. No Bubo.exe is written here, and it is
                // listed as to download as well.
                using (fUpdates f = Updates(new Hashtable { { "Galviren.exe", "1.10.0" }, { "Bubo.exe", "2.1" } }, new Settings(), false))
                {
                    Assert.Equal(Resources.UpdateDataToDownload, Row(f, "Galviren.exe").SubItems[4].Text);
                    Assert.Equal(Resources.UpdateDataToDownload, Row(f, "Bubo.exe").SubItems[4].Text);
                }
                // 0.10.0 loses on its first part, since 0 < 1, so the local copy counts as
                // current.
                using (fUpdates f = Updates(new Hashtable { { "Galviren.exe", "0.10.0" } }, new Settings(), false))
                {
                    Assert.Equal(Resources.UpdateDataOk, Row(f, "Galviren.exe").SubItems[4].Text);
                }
            }
            finally
            {
                File.Delete(sGalviren);
            }
        }

        [Fact]
        public void WebsiteRankingFilesHoldTheComputedRankings()
        {
            ProgramFolder.Reset();
            Directory.CreateDirectory(Temp);
            Settings cSettings = new Settings();
            Players cPlayers = new Players();
            GGA cGGA = Season();
            ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, 2024), cGGA);
            // The generator reads season files from ProgramFolder.GGA and writes website files
            // into Temp; GetFile returns the path its last Save wrote.
            WebSiteRankingGenerator cGenerator = new WebSiteRankingGenerator(cSettings, cPlayers, Temp, ProgramFolder.GGA);

            Assert.True(cGenerator.Save(2024));
            CalculateGGARanking cRanking = new CalculateGGARanking(cSettings, cPlayers, cGGA, RankingType.GGA);
            // Only the calculator's first GetScoreCount scores are compared, each as last name,
            // first name, ranking and total, matching the Player text and its Ranking and Total
            // attributes.
            Assert.Equal(cRanking.GetScores(RankingType.GGA).Take(cRanking.GetScoreCount()).Select(p => p.sLastName + " " + p.sName + " " + p.iRanking + " " + p.dTotalScore),
                Players(cGenerator.GetFile(), "/Rankings/GGA/RegularSeason/Player", "Total"));

            Circuit cCircuit = new Circuit { iYear = 2024, iCircuitTotalRounds = 2, iCircuitValidRounds = 2 };
            // Each game lists pairs of last name and score: Rossi 3 + 4 = 7, Verdi 5, Bianchi 1 +
            // 2 = 3. The expected rows come from CalculateCircuitRanking, not from these sums.
            string[][] aasScores = { new[] { "Rossi", "3", "Verdi", "5", "Bianchi", "1" }, new[] { "Rossi", "4", "Bianchi", "2" } };
            foreach (string[] asScores in aasScores)
            {
                CircuitGame cGame = new CircuitGame { sName = "Burraco" };
                for (int i = 0; i < asScores.Length; i += 2)
                {
                    cGame.lCircuitGameScore.Add(new CircuitGameScore { sLastName1 = asScores[i], sName1 = "A", sScore = asScores[i + 1] });
                }
                cCircuit.lCircuitGames.Add(cGame);
            }
            string sCircuit = Path.Combine(ProgramFolder.Files, "Circuits", "Bubo.Spring.2024.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(sCircuit));
            ProgramFolder.Write(sCircuit, cCircuit);

            Assert.True(cGenerator.Save(sCircuit));
            // The circuit file Bubo.Spring.2024.xml maps to Circuit.Spring.2023-2024.xml: the
            // middle part is kept and year 2024 becomes the 2023-2024 season.
            Assert.Equal(Path.Combine(Temp, "Circuit.Spring.2023-2024.xml"), cGenerator.GetFile());
            Assert.Equal(new CalculateCircuitRanking(cPlayers, cCircuit).CalculateScore().Select(p => p.sLastName1 + " " + p.sName1 + " " + p.iRanking + " " + p.dScore),
                Players(cGenerator.GetFile(), "/Rankings/Player", "Score"));
        }

        [Fact]
        public void WebsiteCircuitRankingJoinsAPairInEitherOrderRanksFromOneAndCountsAnOpponentOnce()
        {
            ProgramFolder.Reset();
            Directory.CreateDirectory(Path.Combine(ProgramFolder.Files, "Circuits"));
            Directory.CreateDirectory(Temp);
            // The Take(2) calls below keep only the two pairs under test, because the opponents
            // met in those games are ranked in the same file.
            WebSiteRankingGenerator cGenerator = new WebSiteRankingGenerator(new Settings(), new Players(), Temp, ProgramFolder.GGA);

            // Rossi & Verdi entered in the two orders: 5 + 4
            Assert.Equal(new[] { "Rossi A & Verdi A 1 9", "Bianchi A & Neri A 2 5" }, CircuitRows(cGenerator, "Coppie", new Circuit { bAtPairs = true, iCircuitTotalRounds = 2, iCircuitValidRounds = 2 }, "Score",
                "Rossi,Verdi,5|Bianchi,Neri,3", "Verdi,Rossi,4|Bianchi,Neri,2"));
            // Tied on 4: Rossi & Verdi, entered in the two orders, beat Bianchi & Neri when they met
            Assert.Equal(new[] { "Rossi A & Verdi A 1 4", "Bianchi A & Neri A 2 4" }, CircuitRows(cGenerator, "Scontri", new Circuit { bAtPairs = true, bHeadtoHeadMatches = true, iCircuitTotalRounds = 2, iCircuitValidRounds = 2 }, "Score",
                "Verdi,Rossi,3,Bianchi,Neri|Bianchi,Neri,1,Verdi,Rossi", "Rossi,Verdi,1,Gialli,Blu|Gialli,Blu,0,Rossi,Verdi|Bianchi,Neri,3,Viola,Rosa|Viola,Rosa,0,Bianchi,Neri").Take(2));
            // The first game entered, its scores still blank: all tied first
            Assert.Equal(new[] { "Rossi A 1 0", "Verdi A 1 0" }, CircuitRows(cGenerator, "Avvio", new Circuit(), "Score", "Rossi,,|Verdi,,"));
            // A score that is no number counts as 0, as a blank one does
            Assert.Equal(new[] { "Verdi A 1 2", "Rossi A 2 0" }, CircuitRows(cGenerator, "Testo", new Circuit(), "Score", "Rossi,,x|Verdi,,2"));
            // Tied on 4: Rossi & Verdi met Gialli & Blu (3) twice, counted once: 3 / 2; Bianchi & Neri met Viola & Rosa and Grigi & Bruni (2 each): 4 / 2
            Assert.Equal(new[] { "Bianchi A & Neri A 1 " + Resources.Buchholz + "2", "Rossi A & Verdi A 2 " + Resources.Buchholz + (1.5).ToString() },
                CircuitRows(cGenerator, "Buchholz", new Circuit { bAtPairs = true, bUseBuchholz = true, iCircuitTotalRounds = 2, iCircuitValidRounds = 2 }, "Notes",
                    "Rossi,Verdi,3,Gialli,Blu|Gialli,Blu,1,Rossi,Verdi|Bianchi,Neri,2,Viola,Rosa|Viola,Rosa,2,Bianchi,Neri",
                    "Rossi,Verdi,1,Gialli,Blu|Gialli,Blu,2,Rossi,Verdi|Bianchi,Neri,2,Grigi,Bruni|Grigi,Bruni,2,Bianchi,Neri").Take(2));
        }

        /// <summary>
        /// Writes the circuit Bubo.sName.2024.xml with games of rows "LastName,LastName,score[,opponent's LastName,LastName]",
        /// first names "A" (none with no last name), and returns the website file's rows: names, ranking and sAttribute.
        /// </summary>
        private static IEnumerable<string> CircuitRows(WebSiteRankingGenerator cGenerator, string sName, Circuit cCircuit, string sAttribute, params string[] asGames)
        {
            // iYear is set on the caller's circuit, which also collects the games, so each call
            // passes a fresh Circuit.
            cCircuit.iYear = 2024;
            foreach (string sGame in asGames)
            {
                CircuitGame cGame = new CircuitGame();
                // Appending ",," guarantees at least five fields. "Rossi,Verdi,5" becomes Rossi,
                // Verdi, 5, "", "", so the opponent slots read as empty instead of running past
                // the array.
                foreach (string[] asRow in sGame.Split('|').Select(s => (s + ",,").Split(',')))
                {
                    // A first name "A" is set only beside a last name, so a single player leaves
                    // the partner blank and a row without opponents leaves them blank.
                    cGame.lCircuitGameScore.Add(new CircuitGameScore { sLastName1 = asRow[0], sName1 = "A", sLastName2 = asRow[1], sName2 = asRow[1] == "" ? "" : "A", sScore = asRow[2],
                        sOpponentLastName1 = asRow[3], sOpponentName1 = asRow[3] == "" ? "" : "A", sOpponentLastName2 = asRow[4], sOpponentName2 = asRow[4] == "" ? "" : "A" });
                }
                cCircuit.lCircuitGames.Add(cGame);
            }
            // sName gives each case its own circuit file, and GetFile then names the website file
            // of that latest Save.
            string sFile = Path.Combine(ProgramFolder.Files, "Circuits", "Bubo." + sName + ".2024.xml");
            ProgramFolder.Write(sFile, cCircuit);
            Assert.True(cGenerator.Save(sFile));
            return Players(cGenerator.GetFile(), "/Rankings/Player", sAttribute);
        }

        private static IEnumerable<string> Players(string sFile, string sPath, string sScore)
        {
            XmlDocument xmlFile = new XmlDocument();
            xmlFile.Load(sFile);
            // Each row joins the element text, its Ranking attribute and the chosen score
            // attribute with spaces; ToList fixes the rows taken from the loaded document.
            return xmlFile.SelectNodes(sPath).Cast<XmlElement>().Select(x => x.InnerText + " " + x.GetAttribute("Ranking") + " " + x.GetAttribute(sScore)).ToList();
        }

        [Fact]
        public void UploadWithoutWebsiteUserIsRefusedAndADownloadOfNothingIsAnError()
        {
            List<string> lMessages = new List<string>();
            ProgramFolder.Reset();
            using (Server cServer = new Server())
            {
                ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, 2024), Season());
                // Default Settings carry no website username or password, so after the "Yes" the
                // upload is refused with an error box, answered "OK".
                using (fUpdates f = Updates(new Hashtable(), new Settings(), true))
                {
                    f.Show();
                    ProgramFolder.AnswerMessageBox("Yes");
                    ProgramFolder.AnswerMessageBox("OK", lMessages);
                    ProgramFolder.Find<Button>(f, "bUpload").PerformClick();
                    Assert.Equal(Resources.UpdateUploadError, Row(f, "Galviren.2024.xml").SubItems[4].Text);
                }
                Assert.EndsWith(": " + Resources.SaveParametersNotValid, lMessages.Single());
                // The server folder was never created, so the refused upload wrote nothing there.
                Assert.False(Directory.Exists(cServer.Path));

                // The version table lists Galviren.2023.xml, which the server folder does not
                // hold, so the download fails and its row shows the download error.
                using (fUpdates f = Updates(new Hashtable { { "Galviren.2023.xml", DateTime.Now.ToString() } }, new Settings(), false))
                {
                    f.Show();
                    ProgramFolder.Find<Button>(f, "bDownload").PerformClick();
                    Assert.Equal(Resources.UpdateDownloadError, Row(f, "Galviren.2023.xml").SubItems[4].Text);
                }
                // The failed download leaves no local 2023 season file behind.
                Assert.False(File.Exists(fMain.GetGGAFilename(ProgramFolder.GGA, 2023)));
            }
            ProgramFolder.AssertAllAnswered();
        }
    }
}
