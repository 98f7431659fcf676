/*
 * Runs a regression check on GGA rankings. It loads each year's GGA file, keeps those that have
 * ended, computes their GGA ranking and writes one text line per ranked player to
 * Results.Current.txt in a Test subfolder. That text is compared exactly with
 * Results.Expected.txt; any file error stops the run with a message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Galviren.Properties;
using System.Xml.Serialization;

namespace Galviren
{
    class RegressionTest
    {
        private Settings mcSettings;
        private Players mcPlayers;
        private string msFilesPath = string.Empty;
        private string msGGAFilesPath = string.Empty;

        public RegressionTest(Settings cSettings, Players cPlayers, string sFilesPath, string sGGAFilesPath)
        {
          mcSettings = cSettings;
          mcPlayers = cPlayers;
          // The Test folder is created here so results can be written on the first run;
          // Results.Expected.txt must be put there separately.
          msFilesPath = Path.Combine(sFilesPath, "Test");
          if (!Directory.Exists(msFilesPath))
          {
            Directory.CreateDirectory(msFilesPath);
          }
          msGGAFilesPath = sGGAFilesPath;
        }

        public void Execute()
        {
          LoadGGAs();
        }

        private void LoadGGAs()
        {
          GGA cGGA = null;
          List<string> lsYears = new List<string>();
          // The four ? wildcards match names with four characters between the root and the
          // extension; the loop below reads those four characters as the year.
          string[] asFiles = Directory.GetFiles(msGGAFilesPath, fMain.GetGGAFilenameRoot() + "????" + fMain.GetExtension());

          foreach (string sFile in asFiles)
          {
            string sYear = Path.GetFileNameWithoutExtension(sFile);
            sYear = sYear.Substring(sYear.Length - 4, 4);
            lsYears.Add(sYear);
          }

          // Four-character year strings sort the same way as numbers; reversing the list puts the
          // newest GGA first in the result file.
          lsYears.Sort( (x, y) => x.CompareTo(y) );
          lsYears.Reverse();

          string sTextResult = string.Empty;
          foreach (string sYear in lsYears)
          {
            cGGA = LoadGGA(sYear);
            if (cGGA != null)
            {
              CalculateGGARanking cCalculateGGARanking = new CalculateGGARanking(mcSettings, mcPlayers, cGGA, RankingType.GGA, false);
              List<GGARankingPlayer> lRankingPlayers = cCalculateGGARanking.GetScores(RankingType.GGA);
              for (int iCount = 0; iCount < cCalculateGGARanking.GetScoreCount(); iCount++)
              {
                // One line per player, e.g. "1) <LastName> <Name> P. 12.5 (30)"; the doubles are
                // converted with the current culture, so the expected file must use the same
                // decimal separator.
                sTextResult +=  lRankingPlayers[iCount].iRanking + ") " + lRankingPlayers[iCount].sLastName + " " + lRankingPlayers[iCount].sName +
                                " P. " + lRankingPlayers[iCount].dGGAScore + " (" + lRankingPlayers[iCount].dTotalScore + ")\r\n";
              }
            }
          }

          try 
          {
            File.WriteAllText(Path.Combine(msFilesPath, "Results.Current.txt"), sTextResult);
          }
          catch(Exception ex)
          {
            MessageBox.Show("Errore scrittura risultati correnti - " + ex.Message, Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }

          try
          {
            // Reading the file back makes the comparison use exactly the text stored on disk.
            sTextResult = File.ReadAllText(Path.Combine(msFilesPath, "Results.Current.txt"));
          }
          catch (Exception ex)
          {
            MessageBox.Show("Errore lettura risultati correnti - " + ex.Message, Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }

          string sTextReference = string.Empty;
          try
          {
            sTextReference = File.ReadAllText(Path.Combine(msFilesPath, "Results.Expected.txt"));
          }
          catch (Exception ex)
          {
            MessageBox.Show("Errore lettura risultati attesi - " + ex.Message, Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }

          // Exact string comparison: any change in order, spacing, line endings or number format
          // counts as a difference.
          if (sTextResult != sTextReference)
          {
            MessageBox.Show("Errore i risultati sono cambiati!", Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);

            if (File.Exists(Path.Combine(msFilesPath, "sgdm.exe")))
            {
              string sTitle1 = "/title1:\"Expected result \"";
              string sTitle2 = "/title2:\"Current result of \"";

              using System.Diagnostics.Process pProcess = new System.Diagnostics.Process();
              pProcess.StartInfo.RedirectStandardOutput = false;
              pProcess.StartInfo.Arguments = "";
              pProcess.StartInfo.FileName = Path.Combine(msFilesPath, "sgdm.exe");
              // The expected file goes first with title1 and the current file second with title2;
              // the process is started and not waited for.
              pProcess.StartInfo.Arguments = "\"" + Path.Combine(msFilesPath, "Results.Expected.txt") +
                                             "\" " + sTitle1 + " \"" + Path.Combine(msFilesPath, "Results.Current.txt") + "\" " + sTitle2;
              pProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
              pProcess.StartInfo.CreateNoWindow = false;
              pProcess.Start();
            }
          }
          else
          {
            MessageBox.Show("I risultati sono sempre corretti!", Resources.MsgInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
          }

        }

        private GGA LoadGGA(string sYear)
        {
          // Convert.ToInt16 runs before the try block, so a year suffix that is not a number
          // throws out of LoadGGA instead of showing a message.
          string sFilename = fMain.GetGGAFilename(msGGAFilesPath, Convert.ToInt16(sYear));
          GGA cGGA = null;
          try
          {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(GGA));
            using (TextReader tr = new StreamReader(sFilename))
            {
              cGGA = (GGA)xmlSerializer.Deserialize(tr);
              tr.Close();
            }
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message);
          }

          // A file that fails to load, or whose status is not Resources.StatusEnded, gives null,
          // and LoadGGAs skips it.
          if (cGGA == null || cGGA.sStatus != Resources.StatusEnded)
          {
            return null;
          }
          else
          {
            return cGGA;
          }
        }

        private string GetPlayer(string sLastName, string sName)
        {
          // Last name first, then the name, joined by one space, in the same order the result
          // lines use.
          return sLastName + " " + sName;
        }
    }
}
