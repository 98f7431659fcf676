/*
 * Reads and writes a Players collection as XML in the single file named at construction, and runs
 * the player editing dialog. OpenPlayers shows an fPlayers dialog seeded with the current players
 * and a ModifiedPlayers tracker for the GGA files folder. On OK it takes the dialog's list, writes
 * it through SavePlayers, and calls Update on the tracker with the GGA only when that write
 * succeeded. Load and save failures are reported in a message box and never thrown to the caller.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Galviren
{
    public class PlayersManager
    {
        /// <summary>
        /// Folder handed to both ModifiedPlayers and the dialog; the players file itself is
        /// msPlayersFilename.
        /// </summary>
        private string msGGAFilesPath = string.Empty;
        private string msPlayersFilename = string.Empty;

        // ---------------------------------------------------------------------
        // PlayersManager
        // ---------------------------------------------------------------------
        public PlayersManager(string sGGAFilesPath, string sPlayersFilename)
        {
            msGGAFilesPath = sGGAFilesPath;
            msPlayersFilename = sPlayersFilename;
        }

        // ---------------------------------------------------------------------
        // OpenPlayers
        // ---------------------------------------------------------------------
        public bool OpenPlayers(Form fForm, ref Players cPlayers, GGA cGGA, ImageList ilImages,
                int iWidth, int iHeight)
        {
            // Becomes true only when the dialog returns OK and the save succeeds; a cancelled
            // dialog leaves cPlayers as passed in and returns false.
            bool bModified = false;

            ModifiedPlayers cModifiedPlayers = new ModifiedPlayers(msGGAFilesPath);

            using fPlayers dlgOpen = new fPlayers(ilImages, cPlayers, cModifiedPlayers, msGGAFilesPath,
                    cGGA.iYear, iWidth, iHeight);
            if (dlgOpen.ShowDialog(fForm) == DialogResult.OK)
            {
                // Replaces the caller's object through ref before saving, so the caller holds the
                // edited list even if the save then fails.
                cPlayers = dlgOpen.GetPlayers();
                bModified = SavePlayers(ref cPlayers);
            }
            
            // The tracker is updated only after the new list is on disk, so a failed save leaves
            // the tracker untouched.
            if (bModified)
                cModifiedPlayers.Update(cGGA);

            return bModified;
        }

        // ---------------------------------------------------------------------
        // LoadPlayers
        // ---------------------------------------------------------------------
        public void LoadPlayers(ref Players cPlayers)
        {
            // A missing file is not an error: the caller's cPlayers is left exactly as it was.
            if (!File.Exists(msPlayersFilename))
                return;

            try
            {
                XmlSerializer cSerializer = new XmlSerializer(typeof(Players));

                using (TextReader cReader = new StreamReader(msPlayersFilename))
                {
                    // The assignment happens only after Deserialize returns, so a malformed file
                    // leaves the caller's object unchanged after the message box.
                    cPlayers = (Players)cSerializer.Deserialize(cReader);
                    cReader.Close();
                }
            }
            catch (Exception cEx)
            {
                MessageBox.Show(cEx.Message);
            }
        }

        // ---------------------------------------------------------------------
        // SavePlayers
        // ---------------------------------------------------------------------
        public bool SavePlayers(ref Players cPlayers)
        {
            try
            {
                XmlSerializer cSerializer = new XmlSerializer(typeof(Players));
                // StreamWriter truncates an existing file, so a serialization error partway
                // through can leave it incomplete.
                using (TextWriter cWriter = new StreamWriter(msPlayersFilename))
                {
                    cSerializer.Serialize(cWriter, cPlayers);
                    cWriter.Close();
                }
                return true;
            }
            catch (Exception cEx)
            {
                MessageBox.Show(cEx.Message);
                return false;
            }
        }
    }
}
