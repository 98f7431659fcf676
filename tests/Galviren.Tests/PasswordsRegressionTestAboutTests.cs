/*
 * Checks that passwords reach the settings file only encrypted, that ProtectionManager decrypts
 * its own hex, that the hidden regression-test command writes the ended seasons' rankings and
 * compares them with a kept reference, and that About shows text, author and version. Field and
 * the SaveSettings call reach private members of fMain by reflection, so renaming those members
 * breaks these tests only when they run. The lists handed to AnswerMessageBox are asserted as
 * title, colon and text.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Galviren.Properties;
using Xunit;

namespace Galviren.Tests
{
    public class PasswordsRegressionTestAboutTests
    {
        private static T Field<T>(fMain f, string sName)
        {
            // GetField returns null for an unknown name, so a renamed field ends in a
            // NullReferenceException here.
            return (T)typeof(fMain).GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        [Fact]
        public void MainWindowStoresBothPasswordsEncryptedAndReadsThemBackAtTheNextStart()
        {
            ProgramFolder.Reset();
            using (fMain f = new fMain())
            {
                Settings cSettings = Field<Settings>(f, "mcSettings");
                cSettings.sMailSMTPPassword = "posta segreta";
                cSettings.sWebsitePassword = "sito segreto";
                // SaveSettings is invoked directly. The settings object keeps the plain passwords
                // afterwards; only the file holds them encrypted.
                typeof(fMain).GetMethod("SaveSettings", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                Assert.Equal("posta segreta", cSettings.sMailSMTPPassword);
                Assert.Equal("sito segreto", cSettings.sWebsitePassword);
            }
            string sFile = File.ReadAllText(Path.Combine(ProgramFolder.Files, Resources.Settings));
            Assert.DoesNotContain("posta segreta", sFile);
            Assert.DoesNotContain("sito segreto", sFile);
            // A second window reads the file back and has the plain passwords again.
            using (fMain f = new fMain())
            {
                Assert.Equal("posta segreta", Field<Settings>(f, "mcSettings").sMailSMTPPassword);
                Assert.Equal("sito segreto", Field<Settings>(f, "mcSettings").sWebsitePassword);
            }
        }

        [Fact]
        public void ProtectionManagerDeCryptsWhatItCryptsAndGivesNullForTextThatIsNotItsHex()
        {
            ProtectionManager cProtectionManager = new ProtectionManager();
            string sHex = cProtectionManager.Crypt("parola d'ordine");
            // Uppercase hex in whole 32-digit groups, that is, 16 bytes each.
            Assert.Matches("^([0-9A-F]{32})+$", sHex);
            Assert.Equal("parola d'ordine", cProtectionManager.DeCrypt(sHex));
            // Plain text isn't hex, and "00FF" is hex but shorter than one 32-digit group. Both
            // give null rather than an exception.
            Assert.Null(cProtectionManager.DeCrypt("parola d'ordine"));
            Assert.Null(cProtectionManager.DeCrypt("00FF"));
        }

        [Fact]
        public void RegressionTestWritesTheEndedSeasonsRankingsAndReportsMatchAndDifference()
        {
            ProgramFolder.Reset();
            string sExpected = string.Empty;
            foreach (int iYear in new[] { 2024, 2023, 2022 })
            {
                // 2024 is still to play, while 2023 and 2022 have ended. The two ended seasons
                // swap their first and second places.
                GGA cGGA = new GGA { iYear = iYear, sStatus = iYear < 2024 ? Resources.StatusEnded : Resources.StatusToPlay };
                cGGA.lGGAScores.Add(new GGAScore { iRanking = 1, dValue = 10 });
                cGGA.lGGAScores.Add(new GGAScore { iRanking = 2, dValue = 6.5 });
                GGAGame cGame = new GGAGame { sName = "Catan", sBranch = Resources.KoH };
                cGame.lGGAGameRankings.Add(new GGAGameRanking { sLastName = "Rossi", sName = "Mario", sRanking = iYear == 2022 ? "1" : "2" });
                cGame.lGGAGameRankings.Add(new GGAGameRanking { sLastName = "Bianchi", sName = "Anna", sRanking = iYear == 2022 ? "2" : "1" });
                cGGA.lGGAGames.Add(cGame);
                ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, iYear), cGGA);
                CalculateGGARanking cRanking = new CalculateGGARanking(new Settings(), new Players(), cGGA, RankingType.GGA);
                // Take(0) leaves out the season still to play, while every scored row of an ended
                // season goes in. Newest comes first, as the loop runs 2024, 2023, 2022.
                foreach (GGARankingPlayer cPlayer in cRanking.GetScores(RankingType.GGA).Take(iYear < 2024 ? cRanking.GetScoreCount() : 0))
                {
                    sExpected += cPlayer.iRanking + ") " + cPlayer.sLastName + " " + cPlayer.sName + " P. " + cPlayer.dGGAScore + " (" + cPlayer.dTotalScore + ")\r\n";
                }
            }
            // 2023 comes first, with its winner on 10 points and a total of 10. Stopping at "P. 6"
            // lets second place's 6.5 print with either decimal separator.
            Assert.StartsWith("1) Bianchi Anna P. 10 (10)\r\n2) Rossi Mario P. 6", sExpected);
            string sCurrent = Path.Combine(ProgramFolder.Files, "Test", "Results.Current.txt");
            string sReference = Path.Combine(ProgramFolder.Files, "Test", "Results.Expected.txt");
            List<string> lsShown = new List<string>();
            using (fMain f = new fMain())
            {
                ToolStripMenuItem tsmiRegressionTest = Field<ToolStripMenuItem>(f, "tsmiRegressionTest");
                // Hidden at start, so it is made available before it can be clicked.
                Assert.False(tsmiRegressionTest.Available);
                tsmiRegressionTest.Available = true;
                ProgramFolder.AnswerMessageBox("OK", lsShown);
                // First run: there is no reference file yet, so an error is shown, but the current
                // results are still written.
                tsmiRegressionTest.PerformClick();
                Assert.Equal(sExpected, File.ReadAllText(sCurrent));
                // The written results become the reference, so the second run reports a match.
                File.Copy(sCurrent, sReference);
                ProgramFolder.AnswerMessageBox("OK", lsShown);
                tsmiRegressionTest.PerformClick();
                // A changed name in the reference makes the third run report a difference.
                File.WriteAllText(sReference, sExpected.Replace("Rossi", "Verdi"));
                ProgramFolder.AnswerMessageBox("OK", lsShown);
                tsmiRegressionTest.PerformClick();
            }
            Assert.StartsWith(Resources.MsgError + ": Errore lettura risultati attesi", lsShown[0]);
            Assert.Equal(new[] { Resources.MsgInformation + ": I risultati sono sempre corretti!", Resources.MsgError + ": Errore i risultati sono cambiati!" }, lsShown.Skip(1));
            ProgramFolder.AssertAllAnswered();
        }

        [Fact]
        public void AboutShowsTheProgramsTextAuthorAndVersion()
        {
            ProgramFolder.Reset();
            List<string> lsShown = new List<string>();
            using (fMain f = new fMain())
            {
                ProgramFolder.AnswerMessageBox("OK", lsShown);
                Field<ToolStripMenuItem>(f, "tsmiAbout").PerformClick();
            }
            // One box only, titled About, starting with the About text and ending with the
            // assembly version.
            Assert.StartsWith(Resources.About + ": " + Resources.AboutText, lsShown.Single());
            Assert.Contains(Resources.WrittenBy, lsShown[0]);
            Assert.EndsWith(typeof(fMain).Assembly.GetName().Version.ToString(), lsShown[0]);
            ProgramFolder.AssertAllAnswered();
        }
    }
}
