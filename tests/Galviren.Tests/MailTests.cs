/*
 * Tests mail and Telegram sending against LocalServer, a one-shot TCP server on the loopback
 * address. WriteSeasonAndSettings writes a 2024 season with one game and three ranked players,
 * plus settings that point SMTP at the server's port. A test then opens fMail from a main-window
 * menu, and its handler reads or edits the dialog and presses Ok or Annulla. WaitMailSent pumps
 * messages until a second open form has come and gone and the server is done. Decode unpacks the
 * subject and the base64 body so they can be compared with what the dialog showed or with a
 * ranking computed by CalculateGGARanking.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Galviren.Properties;
using Xunit;

namespace Galviren.Tests
{
    public class MailTests
    {
        /// <summary>
        /// A server on 127.0.0.1 that takes one connection and records what it received: an SMTP
        /// dialogue (the DATA part) or an HTTP request (its first line).
        /// </summary>
        private class LocalServer : IDisposable
        {
            private readonly TcpListener mtlListener;
            /// <summary>
            /// Holds every request's record, joined by newlines in the order served. It completes
            /// once the last connection is done.
            /// </summary>
            public readonly Task<string> Received;
            /// <summary>
            /// Read from the listener, so with port 0 the free port the system chose is what the
            /// tests put into the settings.
            /// </summary>
            public int Port => ((IPEndPoint)mtlListener.LocalEndpoint).Port;

            /// <summary>
            /// Listening starts here, before the serving task runs, so a client that connects at
            /// once waits in the queue instead of being refused. iRequests connections are served
            /// one after another; for example, 3 in the Telegram test gives three first lines
            /// joined by "\n".
            /// </summary>
            public LocalServer(bool bSmtp, int iPort = 0, int iRequests = 1)
            {
                mtlListener = new TcpListener(IPAddress.Loopback, iPort);
                mtlListener.Start();
                Received = Task.Run(() => string.Join("\n", Enumerable.Range(0, iRequests).Select(i => Serve(bSmtp))));
            }

            private string Serve(bool bSmtp)
            {
                // Each Serve takes one client, handles one exchange and closes the connection when
                // the using block ends.
                using (TcpClient tcClient = mtlListener.AcceptTcpClient())
                using (StreamReader srIn = new StreamReader(tcClient.GetStream(), Encoding.ASCII))
                using (StreamWriter swOut = new StreamWriter(tcClient.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
                {
                    if (!bSmtp)
                    {
                        string sRequest = srIn.ReadLine();
                        // Headers are read up to the blank line and dropped. A request body, if
                        // any, is never read.
                        while (!string.IsNullOrEmpty(srIn.ReadLine())) { }
                        // Content-Length 11 is the length of {"ok":true}. Connection: close tells
                        // the client that this connection won't be reused.
                        swOut.Write("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: 11\r\nConnection: close\r\n\r\n{\"ok\":true}");
                        return sRequest;
                    }
                    StringBuilder sbData = new StringBuilder();
                    // SMTP starts with the server's 220. Every command then gets 250; DATA first
                    // gets 354 and then its lines up to the lone dot. The loop ends at QUIT or
                    // when the client closes.
                    swOut.WriteLine("220 localhost");
                    for (string sLine = srIn.ReadLine(); sLine != null && !sLine.StartsWith("QUIT"); sLine = srIn.ReadLine())
                    {
                        if (sLine.StartsWith("DATA"))
                        {
                            swOut.WriteLine("354 go on");
                            // Each line is stored with CRLF again, so the blank line between
                            // headers and body becomes the "\r\n\r\n" that Decode looks for.
                            for (string sData = srIn.ReadLine(); sData != null && sData != "."; sData = srIn.ReadLine()) sbData.Append(sData + "\r\n");
                        }
                        swOut.WriteLine("250 ok");
                    }
                    swOut.WriteLine("221 bye");
                    // Only the DATA part is returned; the commands themselves are not recorded.
                    return sbData.ToString();
                }
            }

            public void Dispose()
            {
                // Stop frees the port. An accept still waiting then ends with an exception kept
                // inside Received.
                mtlListener.Stop();
            }
        }

        /// <summary>
        /// Writes season 2024, with scores of 10 for first place and 6 for second and one Catan
        /// game ranking three players 1 to 3. The settings point SMTP at sHost and the given port,
        /// with the password put through ProtectionManager.Crypt as it is stored in the settings
        /// file. An empty sHost gives incomplete settings. The settings are returned so callers can
        /// build a sender or a ranking from the same values.
        /// </summary>
        private static Settings WriteSeasonAndSettings(int iSmtpPort, bool bHTML, string sHost = "127.0.0.1")
        {
            ProgramFolder.Reset();
            GGA cGGA = new GGA { iYear = 2024 };
            cGGA.lGGAScores.Add(new GGAScore { iRanking = 1, dValue = 10 });
            cGGA.lGGAScores.Add(new GGAScore { iRanking = 2, dValue = 6 });
            GGAGame cGame = new GGAGame { sName = "Catan", sBranch = Resources.KoH };
            cGame.lGGAGameRankings.Add(new GGAGameRanking { sLastName = "Rossi", sName = "Mario", sRanking = "1" });
            cGame.lGGAGameRankings.Add(new GGAGameRanking { sLastName = "Bianchi", sName = "Anna", sRanking = "2" });
            cGame.lGGAGameRankings.Add(new GGAGameRanking { sLastName = "Verdi", sName = "Luca", sRanking = "3" });
            cGGA.lGGAGames.Add(cGame);
            ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, 2024), cGGA);
            Settings cSettings = new Settings
            {
                sMailSMTPHost = sHost, iMailSMTPPort = iSmtpPort, sMailSMTPAccount = "club", sMailSMTPPassword = new ProtectionManager().Crypt("secret"),
                sMailFromSMTPAddress = "club@localhost", sMailToSMTPAddress = "soci@localhost", bMailHTML = bHTML
            };
            ProgramFolder.Write(Path.Combine(ProgramFolder.Files, Resources.Settings), cSettings);
            return cSettings;
        }

        private static void ClickMailMenu(fMain f, string sItem)
        {
            ((ToolStripMenuItem)f.MainMenuStrip.Items["tsmiMail"]).DropDownItems[sItem].PerformClick();
        }

        /// <summary>
        /// Keeps the window's messages flowing (the answers to dialogs) until bDone holds.
        /// </summary>
        private static void Wait(Func<bool> bDone)
        {
            // At most 300 rounds of 50 ms, about 15 seconds. DoEvents lets queued handlers and
            // answers run on this thread, and the final assert turns a timeout into a failure
            // instead of a hang.
            for (int i = 0; i < 300 && !bDone(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(bDone());
        }

        /// <summary>
        /// The message the server received, once the sending thread's message box was shown and answered.
        /// </summary>
        private static string WaitMailSent(LocalServer cSmtp)
        {
            bool bShown = false;
            // bShown latches once a second open form has been seen, and the whole condition holds
            // only when the count is back to 1 after that. Example: counts 1, 2, 1 finish on the
            // third check, while counts that stay at 1 never do.
            Wait(() => (bShown |= Application.OpenForms.Count > 1) && Application.OpenForms.Count == 1);
            // The server's task can finish after the form closes, so it is waited for separately
            // before Result is read.
            Wait(() => cSmtp.Received.IsCompleted);
            return cSmtp.Received.Result;
        }

        /// <summary>
        /// The subject and the decoded body (base64, as System.Net.Mail writes UTF-8 text) of a message.
        /// </summary>
        private static (string, string) Decode(string sMessage)
        {
            // Headers end at the first blank line. The encoding is asserted first, so a change of
            // transfer encoding fails here rather than in the base64 decode.
            string sHeaders = sMessage.Substring(0, sMessage.IndexOf("\r\n\r\n"));
            Assert.Contains("Content-Transfer-Encoding: base64", sHeaders);
            // Adding 4 skips the CRLF pair. The body's line breaks are removed because base64 text
            // is wrapped across lines.
            string sBody = sMessage.Substring(sHeaders.Length + 4).Replace("\r\n", "");
            // Multiline lets ^ and $ match on each line. \r? is needed because $ stops before \n
            // and would otherwise leave the \r in the subject.
            return (Regex.Match(sHeaders, @"^Subject: (.*?)\r?$", RegexOptions.Multiline).Groups[1].Value, Encoding.UTF8.GetString(Convert.FromBase64String(sBody)));
        }

        [Fact]
        public void RankingMailReachesTheSmtpServerWithTheSubjectAndTheComputedRows()
        {
            using (LocalServer cSmtp = new LocalServer(true))
            {
                Settings cSettings = WriteSeasonAndSettings(cSmtp.Port, false);
                using (fMain f = new fMain())
                {
                    f.Show();
                    string sSubject = null;
                    ProgramFolder.Answer<fMail>(m =>
                    {
                        // The subject as the dialog proposed it, to be compared with the one that
                        // arrived.
                        sSubject = ProgramFolder.Find<TextBox>(m, "tbSubject").Text;
                        ProgramFolder.Find<Button>(m, "bOk").PerformClick();
                    });
                    ProgramFolder.AnswerMessageBox("OK");
                    ClickMailMenu(f, "tsmiMailGGA");
                    string sMessage = WaitMailSent(cSmtp);

                    (string sMailSubject, string sBody) = Decode(sMessage);
                    Assert.Equal(sSubject, sMailSubject);
                    // Season 2024 appears as 2023-2024 in the subject.
                    Assert.Contains(Ranking.GetRanking(false) + " GGA 2023-2024", sSubject);
                    Assert.Matches("^To: .*soci@localhost", sMessage.Split('\n').First(s => s.StartsWith("To:")));
                    // The expected rows come from the same settings and from the season read back
                    // from its file, so the mail must match the program's own ranking.
                    CalculateGGARanking cRanking = new CalculateGGARanking(cSettings, new Players(), ProgramFolder.Read<GGA>(fMain.GetGGAFilename(ProgramFolder.GGA, 2024)), RankingType.GGA);
                    var lRows = cRanking.GetScores(RankingType.GGA).Select(p => p.iRanking + ") " + p.sLastName + " " + p.sName + " P. " + p.dGGAScore).ToList();
                    Assert.Equal(3, lRows.Count);
                    // Only lines containing ") " are rows, and whatever follows " - " is cut off
                    // before comparing.
                    Assert.Equal(lRows, sBody.Split('\n').Where(s => s.Contains(") ")).Select(s => s.Split(new[] { " - " }, StringSplitOptions.None)[0].Trim()));
                }
            }
            ProgramFolder.AssertAllAnswered();
        }

        [Fact]
        public void HtmlMailBodyIsTheRichTextWithItsSpacesLineBreaksAndStyles()
        {
            using (LocalServer cSmtp = new LocalServer(true))
            {
                WriteSeasonAndSettings(cSmtp.Port, true);
                using (fMain f = new fMain())
                {
                    f.Show();
                    string sShown = null;
                    ProgramFolder.Answer<fMail>(m =>
                    {
                        RichTextBox rtb = ProgramFolder.Find<RichTextBox>(m, "rtbMessage");
                        sShown = rtb.Text;
                        // The first 10 characters are made bold, which the HTML must keep as a
                        // bold span followed by the next span.
                        rtb.Select(0, 10);
                        rtb.SelectionFont = new System.Drawing.Font(rtb.Font, System.Drawing.FontStyle.Bold);
                        ProgramFolder.Find<Button>(m, "bOk").PerformClick();
                    });
                    ProgramFolder.AnswerMessageBox("OK");
                    ClickMailMenu(f, "tsmiMailKingOfHearts");
                    string sHtml = Decode(WaitMailSent(cSmtp)).Item2;

                    Assert.Matches("<span style=\"[^\"]*font-weight:bold[^\"]*\">" + sShown.Substring(0, 10) + "</span><span", sHtml);
                    // The text as a browser shows it: white space collapsed, none at a line's start.
                    string sText = Regex.Replace(Regex.Replace(sHtml, @"\s+", " ").Replace("<br> ", "<br>").Replace("<br>", "\n"), "<[^>]*>", "");
                    // Spaces sent as &nbsp; decode to U+00A0 and are turned into plain spaces for
                    // the comparison.
                    sText = WebUtility.HtmlDecode(sText).Replace('\u00A0', ' ');
                    Assert.Equal(sShown.Replace("\r", ""), sText);
                    // Twenty or more spaces after the first row's name survive the collapse above
                    // only if they were sent as non-breaking spaces.
                    Assert.Matches(@"\n 1\) Rossi Mario {20,}", sText);
                }
            }
            ProgramFolder.AssertAllAnswered();
        }

        [Fact]
        public void IncompleteMailSettingsSendNothing()
        {
            using (LocalServer cSmtp = new LocalServer(true))
            {
                Settings cSettings = WriteSeasonAndSettings(cSmtp.Port, false, string.Empty);
                using (fMain f = new fMain())
                {
                    f.Show();
                    bool bOkEnabled = true;
                    ProgramFolder.Answer<fMail>(m =>
                    {
                        bOkEnabled = ProgramFolder.Find<Button>(m, "bOk").Enabled;
                        ProgramFolder.Find<Button>(m, "bCancel").PerformClick();
                    });
                    ClickMailMenu(f, "tsmiMailGeneric");
                    // Ok is disabled while the settings are incomplete, which is why no message
                    // box answer is registered in this test.
                    Assert.False(bOkEnabled);

                    // Sending directly must also give up: nothing reaches the server within a
                    // second, and Wait returns false on the timeout.
                    new MailManager(cSettings).Send(cSettings.sMailFromSMTPAddress, cSettings.sMailToSMTPAddress, "Prova", false, "Testo", null);
                    Assert.False(cSmtp.Received.Wait(1000));
                    Application.DoEvents();
                    // After messages are pumped only the main window is open, so no form was shown
                    // for the failed send.
                    Assert.Single(Application.OpenForms.Cast<Form>());
                }
            }
            ProgramFolder.AssertAllAnswered();
        }

        [Fact]
        public void PlayoffRankingMailIsOfferedOnlyForTypesWithAPlayoffFile()
        {
            // Port 25 is never contacted, because this test cancels the mail.
            WriteSeasonAndSettings(25, true);
            GGA cGGA = ProgramFolder.Read<GGA>(fMain.GetGGAFilename(ProgramFolder.GGA, 2024));
            // Only King of Hearts gets a playoff file, so only its playoff mail item should be
            // available.
            cGGA.iKingOfHeartsPlayoffPlayers = 2;
            cGGA.lBranchesPlayoffScores = cGGA.lGGAScores;
            ProgramFolder.Write(fMain.GetGGAFilename(ProgramFolder.GGA, 2024), cGGA);
            Playoff cPlayoff = new Playoff { iYear = 2024 };
            cPlayoff.lPlayoffGames.Add(cGGA.lGGAGames[0]);
            ProgramFolder.Write(fMain.GetPlayoffFilename(ProgramFolder.GGA, 2024, RankingType.KingOfHearts), cPlayoff);
            using (fMain f = new fMain())
            {
                f.Show();
                ToolStripMenuItem tsmiMail = (ToolStripMenuItem)f.MainMenuStrip.Items["tsmiMail"];
                // The drop-down is opened before Available is read and hidden again before the
                // next click.
                tsmiMail.ShowDropDown();
                Assert.Equal(new[] { "tsmiMailPlayoffKingOfHearts" },
                    tsmiMail.DropDownItems.Cast<ToolStripItem>().Where(t => t.Name.StartsWith("tsmiMailPlayoff") && t.Available).Select(t => t.Name));
                tsmiMail.HideDropDown();
                string sSubject = null, sText = null;
                ProgramFolder.Answer<fMail>(m =>
                {
                    sSubject = ProgramFolder.Find<TextBox>(m, "tbSubject").Text;
                    sText = ProgramFolder.Find<RichTextBox>(m, "rtbMessage").Text;
                    ProgramFolder.Find<Button>(m, "bCancel").PerformClick();
                });
                ClickMailMenu(f, "tsmiMailPlayoffKingOfHearts");
                // Season 2024 shows as 2023-2024 after the playoff title and the branch.
                Assert.Equal(Resources.RankingPlayoffOf + " " + Resources.KingOfHearts + " 2023-2024", sSubject);
                // In HTML mail each row starts at the start of its line.
                Assert.Equal(new[] { "Rossi", "Bianchi", "Verdi" }, sText.Split('\n').Where(s => s.Contains(") ")).Select(s => Regex.Match(s, @"^ \d\) (\w+) ").Groups[1].Value));
            }
            ProgramFolder.AssertAllAnswered();
        }

        [Fact]
        public void TelegramButtonPostsTheMessageTextToTheConfiguredBotApi()
        {
            // The test project's App.config points the address at this machine.
            Match mUrl = Regex.Match(ConfigurationManager.AppSettings["TelegramUrl"] ?? string.Empty, @"^http://127\.0\.0\.1:(\d+)/");
            // Fails early if the configured address isn't on this machine, instead of posting
            // elsewhere.
            Assert.True(mUrl.Success);
            // Three posts in a row: each must give its connection back.
            using (LocalServer cBotApi = new LocalServer(false, int.Parse(mUrl.Groups[1].Value), 3))
            {
                // Built directly, without the main window or any files.
                using (fMail f = new fMail(new Settings(), string.Empty, string.Empty, false, 800, 600))
                {
                    f.Show();
                    for (int i = 1; i <= 3; i++)
                    {
                        // The spaces, the accented ì and the & must arrive percent-encoded; a raw
                        // space would end the captured text before " HTTP" and the match would
                        // fail.
                        ProgramFolder.Find<RichTextBox>(f, "rtbMessage").Text = "Serata di giochi venerdì & sabato " + i;
                        // Each press first asks a question, which is answered Yes.
                        ProgramFolder.AnswerMessageBox("Yes");
                        ProgramFolder.Find<Button>(f, "bTelegram").PerformClick();
                    }
                }
                // Waits until the third connection has been served.
                Wait(() => cBotApi.Received.IsCompleted);
                string sRequests = cBotApi.Received.Result;
                MatchCollection mcRequests = Regex.Matches(sRequests, @"^GET /bot[^/]+/sendMessage\?chat_id=[^&]+&text=(\S*) HTTP", RegexOptions.Multiline);
                // The three texts decode back exactly and in order.
                Assert.Equal(new[] { 1, 2, 3 }.Select(i => "Serata di giochi venerdì & sabato " + i), mcRequests.Cast<Match>().Select(m => Uri.UnescapeDataString(m.Groups[1].Value)));
            }
            ProgramFolder.AssertAllAnswered();
        }
    }
}
