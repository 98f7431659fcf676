/*
 * Builds a dialog that lists the program's executables, help PDFs and XML data files. It compares
 * each local copy with the version the caller read from the server and lets the user download
 * newer copies or, as administrator, upload local data. The constructor fills the list with
 * LoadData, classifies each row with SearchData against the mhtFilesVersion table and, in auto
 * mode, downloads at once. The ListView itself holds the row state: the image index marks
 * NoSearch, Download, Ok, Upload or Error, and sub-items 0 to 4 hold type, file name, current
 * version, found version and message. Download and bUpload_Click act only on checked rows in the
 * matching state, rewrite those cells and call SetButton, while mSomethingToUpdate and mbUpdated
 * decide the DialogResult and whether closing asks for confirmation.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Galviren
{
    /// <summary>
    /// Check and update all program data from/to server
    /// </summary>
    public class fUpdates : Form
    {
        #region Parameters

        /// <summary>
        /// Base address that the FTPManager downloads from; it is read from the UpdateAddress app
        /// setting, and a built-in default is used when that key is absent.
        /// </summary>
        private string mFTP = System.Configuration.ConfigurationManager.AppSettings["UpdateAddress"] ?? "https://www.updates.example/public/Galviren/";
        private bool mbIsAdmin;
        private bool mbAuto;
        private Settings mcSettings;
        private Players mcPlayers;
        /// <summary>
        /// Maps a bare file name to the version found on the server. For executables the value is a
        /// product version string, and for data files it is a date string that Convert.ToDateTime
        /// can parse. The constructor replaces this empty table with the caller's table, so the
        /// changes bUpload_Click makes are seen by the caller too.
        /// </summary>
        private Hashtable mhtFilesVersion = new Hashtable();
        /// <summary>
        /// Stays true until the constructor has filled and classified the list, so
        /// lvUpdates_ItemChecked ignores the checks set in code during loading.
        /// </summary>
        private bool mbLoading = true;
        /// <summary>
        /// Becomes true after the first successful download of a Players, Games, Circuit or GGA
        /// file and then stays true; executable and help downloads never set it.
        /// </summary>
        private bool mbUpdated = false;
        /// <summary>
        /// Set by SearchData when any row needs a download, including server files with no local
        /// row, and read by Exit and the closing handler.
        /// </summary>
        private bool mSomethingToUpdate = false;
        private string msPlayersFilename = string.Empty;
        private string msGamesFilename = string.Empty;
        private string msGalvirenHelpFilename = string.Empty;
        private string msBuboHelpFilename = string.Empty;
        /// <summary>
        /// Each executable is expected in the same folder as the running program; LoadData and
        /// Download use these full paths, and SearchData matches server entries by their file
        /// names.
        /// </summary>
        private string msLabyrinth = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Labyrinth.exe");
        private string msToby = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Toby.exe");
        private string msGogol = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Gogol.exe");
        private string msGalviren = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Galviren.exe");
        private string msBubo = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Bubo.exe");
        private int miGGAYear;
        /// <summary>
        /// While false, SetVisibleCore forces every show request to false, so the form stays hidden
        /// even when Show or ShowDialog is called.
        /// </summary>
        private bool mbShowMe = true;
        private string msProgram = string.Empty;
        /// <summary>
        /// Staging folder: Download saves each server file here first, and CopyFile then moves it
        /// over the real target; WebSiteRankingGenerator also writes its output here.
        /// </summary>
        private string msTempPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Temp");
        private string msPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Files");
        /// <summary>
        /// GGA yearly files and their playoff files live here; circuit files live in the sibling
        /// Circuits folder.
        /// </summary>
        private string msGGAFilesPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Files\\GGA");
        private string msCircuitsFilesPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Files\\Circuits");

        #endregion

        #region Initialize

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="sProgram">Calling program</param>
        /// <param name="bIsAdmin">User is Admin</param>
        /// <param name="htFilesVersion">Hashtable version files</param>
        /// <param name="ilImages">Images</param>
        /// <param name="cSettings">Settings</param>
        /// <param name="cPlayers">Players</param>
        /// <param name="sGamesFilename">Games Filename</param>
        /// <param name="sPlayersFilename">Players Filename</param>
        /// <param name="iGGAYear">GGA's Year</param>
        /// <param name="bAuto">Auto Mode on start program</param>
        public fUpdates(string sProgram, bool bIsAdmin, Hashtable htFilesVersion, ImageList ilImages, Settings cSettings, Players cPlayers, string sGamesFilename, string sPlayersFilename, int iGGAYear, int iWidth, int iHeight, bool bAuto = false)
        {
            // This must run first, because the lines below set properties on lvUpdates and
            // bUpload, which it creates.
            InitializeComponent();

            msProgram = sProgram;
            mbIsAdmin = bIsAdmin;
            mbAuto = bAuto;
            // The caller's table is kept by reference rather than copied, so version updates
            // written during an upload change the caller's table as well.
            mhtFilesVersion = htFilesVersion;

            // The form takes the caller's size less a margin from fMain.GetBorder; when the caller
            // is not larger than the threshold, a fixed GetBorder size is used instead. Width and
            // height use different GetBorder arguments for threshold, margin and fallback.
            if (iWidth > fMain.GetBorder(8))
            {
                Width = iWidth - fMain.GetBorder(4);
            }
            else
            {
                Width = fMain.GetBorder(3);
            }

            if (iHeight > fMain.GetBorder(4))
            {
                Height = iHeight - fMain.GetBorder(3);
            }
            else
            {
                Height = fMain.GetBorder(2);
            }

            lvUpdates.SmallImageList = ilImages;
            lvUpdates.LargeImageList = ilImages;
            mcSettings = cSettings;
            mcPlayers = cPlayers;
            miGGAYear = iGGAYear;
            msGamesFilename = sGamesFilename;
            msPlayersFilename = sPlayersFilename;

            msGalvirenHelpFilename = Path.Combine(msPath, "Galviren Help.pdf");
            msBuboHelpFilename = Path.Combine(msPath, "Bubo Help.pdf");

            // Only administrators see the upload button; SetButton still sets its Enabled state
            // separately.
            bUpload.Visible = mbIsAdmin;

            Cursor = Cursors.WaitCursor;

            // The order matters: SearchData reads the rows LoadData creates, compares them with
            // mhtFilesVersion, may remove some, and appends rows for server files that are missing
            // locally.
            LoadData();    // Add files to the list
            SearchData();  // Set type of files

            SetButton();

            // A width of -2 makes each column size itself to its header text; the last column
            // fills the remaining space.
            for (int i = 0; i < lvUpdates.Columns.Count; i++)
            {
                lvUpdates.Columns[i].Width = -2;
            }

            // From here on the user's check changes go through lvUpdates_ItemChecked.
            mbLoading = false;

            Cursor = Cursors.Default;

            // Auto mode downloads every row SearchData marked for download while still inside the
            // constructor, before the form is shown.
            if (mbAuto)
            {
                Download();
            }
        }

        /// <summary>
        /// Show/hide Win
        /// </summary>
        /// <param name="bShow">Show the window?</param>
        public void SetVisible(bool bShow)
        {
            // This must be called before the form is shown to take effect, because SetVisibleCore
            // reads the flag at each visibility change.
            mbShowMe = bShow;
        }

        /// <summary>
        /// Set visible
        /// </summary>
        /// <param name="value">False until a specific condition is met, Visible only in the modes</param>
        protected override void SetVisibleCore(bool value)
        {
            // When mbShowMe is false, this passes false whatever value is requested; otherwise it
            // passes the requested value through unchanged.
            base.SetVisibleCore(mbShowMe ? value : mbShowMe);
        }

        #endregion

        #region Click and Exit

        /// <summary>
        /// Click on button Ok
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bOk_Click(object sender, EventArgs e)
        {
            // Exit only sets DialogResult; the closing handler may still cancel the close.
            Exit();
        }

        /// <summary>
        /// File is an Exe
        /// </summary>
        /// <param name="sFile">File</param>
        /// <returns>True or False</returns>
        private bool IsExe(string sFile)
        {
            // Only the type text in column 0 is tested, against the five program type names; help
            // PDFs and data files do not match.
            return sFile == Properties.Resources.Gogol || sFile == Properties.Resources.Labyrinth || sFile == Properties.Resources.Toby || sFile == Properties.Resources.Galviren || sFile == Properties.Resources.Bubo;
        }

        /// <summary>
        /// Exit and return DialogResult
        /// </summary>
        private void Exit()
        {
            // The result is OK when nothing needed updating or when at least one data file was
            // downloaded, and Cancel otherwise. For example, if only Bubo.exe was downloaded while
            // a Players file was pending, mbUpdated is still false and the result is Cancel.
            // Setting DialogResult on a modal form starts closing it.
            DialogResult = (!mSomethingToUpdate || mbUpdated ? DialogResult.OK : DialogResult.Cancel);
        }

        #endregion

        #region Load, Search data

        /// <summary>
        /// Load data
        /// </summary>
        private void LoadData()
        {
            // GGA
            foreach (string sGGAFile in Directory.GetFiles(msGGAFilesPath, "Galviren.*.xml"))
            {
                // Directory.GetFiles needs the GGA folder to exist. The pattern also matches
                // playoff files, which AddLine drops through ExtensionIsOk's Galviren.Playoff.
                // check.
                AddLine(Properties.Resources.GGAShort, sGGAFile);
            }

            // Circuiti
            foreach (string sCircuitFile in Directory.GetFiles(msCircuitsFilesPath, "Bubo.*.xml"))
            {
                // Circuit files come from the Circuits folder in the same way, one row per
                // Bubo.*.xml file.
                AddLine(Properties.Resources.Circuit, sCircuitFile);
            }

            // Games
            AddLine(Properties.Resources.Games, msGamesFilename);

            // Players
            AddLine(Properties.Resources.Players, msPlayersFilename);

            // Web
            AddLine(Properties.Resources.Labyrinth, msLabyrinth, true);

            // Provider
            AddLine(Properties.Resources.Toby, msToby, true);

            // GGA
            AddLine(Properties.Resources.Gogol, msGogol, true);

            // Galviren
            AddLine(Properties.Resources.Galviren, msGalviren, true);

            // Bubo
            AddLine(Properties.Resources.Bubo, msBubo, true);

            // Help Galviren
            AddLine(Properties.Resources.HelpGalviren, msGalvirenHelpFilename);

            // Help Bubo
            AddLine(Properties.Resources.HelpBubo, msBuboHelpFilename);
        }

        /// <summary>
        /// Add a line
        /// </summary>
        /// <param name="sType">Type</param>
        /// <param name="sFile">File</param>
        /// <param name="bVersion">Is an Exe?</param>
        private void AddLine(string sType, string sFile, bool bVersion = false)
        {
            // Rejected names get no row at all, so SearchData may add them back later only as
            // server-side entries, and then only if ExtensionIsOk accepts them.
            if (!ExtensionIsOk(sFile))
            {
                return;
            }

            ListViewItem lvAdd = lvUpdates.Items.Add(sType);
            // Column 1 holds only the bare file name; it is the key SearchData uses to look up
            // mhtFilesVersion, and Download rebuilds full paths from it for circuit and GGA rows.
            lvAdd.SubItems.Add(Path.GetFileName(sFile));

            // A missing local file leaves column 2 empty, which SearchData reads as never created
            // and marks for download when the server lists the file.
            if (File.Exists(sFile))
            {
                if (bVersion)
                {
                    // Executables show their ProductVersion, which SearchData splits into three
                    // numbers for comparison.
                    lvAdd.SubItems.Add(FileVersionInfo.GetVersionInfo(sFile).ProductVersion);
                }
                else
                {
                    // Data and help files show their last write time in the current culture's
                    // format; SearchData parses this text back with Convert.ToDateTime, which uses
                    // the same culture.
                    lvAdd.SubItems.Add(File.GetLastWriteTime(sFile).ToString());
                }
            }
            else
            {
                lvAdd.SubItems.Add(string.Empty);
            }

            // Column 3 receives the server's version in SearchData, and column 4 receives the
            // status message.
            lvAdd.SubItems.Add(string.Empty); // Found version
            lvAdd.SubItems.Add(Properties.Resources.UpdateNoSearch); // Message

            // Every row starts unchecked in the NoSearch state until SearchData classifies it.
            lvAdd.ImageIndex = 22;           // NoSearch
            lvAdd.BackColor = Color.White;
            lvAdd.ForeColor = SystemColors.WindowText;
            lvAdd.Checked = false;
        }

        /// <summary>
        /// Search a data
        /// </summary>
        private void SearchData()
        {
            // These start at the current time, and dtCurrent keeps its value from the previous row
            // when a row has no local date; that case is covered by bCreate, which forces a
            // download.
            DateTime dtCurrent = DateTime.Now;
            DateTime dtFound = DateTime.Now;
            string sFile = string.Empty;
            bool bCreate = false;

            // Current (local) and remote version parts for executables, reset for each row.
            int iCV1 = 0;
            int iCV2 = 0;
            int iCV3 = 0;

            int iRV1 = 0;
            int iRV2 = 0;
            int iRV3 = 0;

            foreach (ListViewItem lvAdd in new ArrayList(lvUpdates.Items))   // a copy, since rows are removed on the way
            {
                // A row whose file name is on the server is compared with it; a row the server
                // does not list can only become an upload candidate for administrators, or is
                // removed.
                if (mhtFilesVersion.Contains(lvAdd.SubItems[1].Text))
                {
                    // Executables are compared by version number, and everything else is compared
                    // by date.
                    if (IsExe(lvAdd.SubItems[0].Text))
                    {
                        iCV1 = 0;
                        iCV2 = 0;
                        iCV3 = 0;

                        // A missing local executable keeps 0.0.0, so any remote version with a
                        // part above zero is newer.
                        if (!string.IsNullOrEmpty(lvAdd.SubItems[2].Text))
                        {
                            string[] asCV = (lvAdd.SubItems[2].Text.Split('+')[0] + ".0.0").Split('.');   // "1.10.0+<commit>": its three numbers, a missing one 0
                            iCV1 = int.Parse(asCV[0]);
                            iCV2 = int.Parse(asCV[1]);
                            iCV3 = int.Parse(asCV[2]);
                        }

                        // The remote version is parsed the same way. For example, "2" becomes
                        // "2.0.0" and gives 2, 0, 0, while "1.10.0+abc" becomes "1.10.0.0.0" and
                        // only the first three parts, 1, 10 and 0, are used. A part that is not
                        // numeric makes int.Parse throw.
                        string[] asRV = (mhtFilesVersion[lvAdd.SubItems[1].Text].ToString().Split('+')[0] + ".0.0").Split('.');
                        iRV1 = int.Parse(asRV[0]);
                        iRV2 = int.Parse(asRV[1]);
                        iRV3 = int.Parse(asRV[2]);

                        // Column 3 shows the full remote string, including any suffix after the
                        // plus sign, while the comparison uses only the numbers.
                        lvAdd.SubItems[3].Text = mhtFilesVersion[lvAdd.SubItems[1].Text].ToString();

                        // The parts are compared numerically from major to patch. For example,
                        // local 1.9.5 against remote 1.10.0 has equal majors and 9 < 10, so it is
                        // an update; a plain string comparison would have put "1.9" after "1.10".
                        // When local is equal or newer, the row becomes Ok, so executables never
                        // become upload candidates.
                        if (iCV1 < iRV1 || iCV1 == iRV1 && iCV2 < iRV2 || iCV1 == iRV1 && iCV2 == iRV2 && iCV3 < iRV3)
                        { 
                            mSomethingToUpdate = true;
                            lvAdd.ImageIndex = 23;           // Download
                            lvAdd.SubItems[4].Text = Properties.Resources.UpdateDataToDownload;
                            lvAdd.BackColor = Color.FromArgb(210, 253, 210);
                            lvAdd.ForeColor = Color.Navy;
                            lvAdd.Checked = true;

                            // DoEvents lets the list repaint between rows while the wait cursor is
                            // shown.
                            Application.DoEvents();
                        }
                        else
                        { 
                            lvAdd.ImageIndex = 24;           // Ok
                            lvAdd.SubItems[4].Text = Properties.Resources.UpdateDataOk;
                            lvAdd.BackColor = Color.White;
                            lvAdd.ForeColor = SystemColors.WindowText;

                            Application.DoEvents();
                        }
                    }
                    else
                    { 
                        // bCreate marks a data file that the server lists but that does not exist
                        // locally.
                        bCreate = false;

                        if (string.IsNullOrEmpty(lvAdd.SubItems[2].Text))
                        {
                            bCreate = true; 
                        }
                        else
                        {
                            // The date text written by AddLine is parsed back here in the same
                            // culture format.
                            dtCurrent = Convert.ToDateTime(lvAdd.SubItems[2].Text);
                        }

                        // An empty server value falls back to the local date, so the two dates are
                        // equal and the row ends as Ok, or as Download when bCreate is set.
                        dtFound = (string.IsNullOrEmpty(mhtFilesVersion[lvAdd.SubItems[1].Text].ToString()) ? dtCurrent : Convert.ToDateTime(mhtFilesVersion[lvAdd.SubItems[1].Text]));
                        lvAdd.SubItems[3].Text = dtFound.ToString();

                        if (lvAdd.SubItems[1].Text == Properties.Resources.Settings)                          // Non considera su Settings la data di creazione, perchè il file è creato al primo avvio
                        {
                            dtCurrent = dtFound;
                        }

                        // A newer server date, or a missing local file, triggers a download. For
                        // example, local 01/03 against server 05/03 is a download; local 05/03
                        // against server 01/03 falls to the next branch.
                        if (bCreate || dtCurrent < dtFound)
                        {
                            mSomethingToUpdate = true;
                            lvAdd.ImageIndex = 23;           // Download
                            lvAdd.SubItems[4].Text = Properties.Resources.UpdateDataToDownload;
                            lvAdd.BackColor = Color.FromArgb(210, 253, 210);
                            lvAdd.ForeColor = Color.Navy;
                            lvAdd.Checked = true;

                            Application.DoEvents();
                        }
                        else if (dtCurrent > dtFound)
                        {
                            // A local file newer than the server's copy is offered for upload only
                            // to administrators. Other users lose the row entirely, so they never
                            // see an Upload-state row.
                            if (mbIsAdmin)
                            {
                                lvAdd.ImageIndex = 25;           // Upload
                                lvAdd.SubItems[4].Text = Properties.Resources.UpdateDataToUpload;
                                lvAdd.BackColor = Color.FromArgb(253, 253, 210);
                                lvAdd.ForeColor = Color.Navy;
                                lvAdd.Checked = true;

                                Application.DoEvents();
                            }
                            else
                            {
                                // The foreach runs over the copied ArrayList, so removing the row
                                // here does not disturb the loop.
                                lvAdd.Remove();               // Remove if is not Admin
                            }
                        }
                        else
                        { 
                            lvAdd.ImageIndex = 24;           // Ok
                            lvAdd.SubItems[4].Text = Properties.Resources.UpdateDataOk;
                            lvAdd.BackColor = Color.White;
                            lvAdd.ForeColor = SystemColors.WindowText;

                            Application.DoEvents();
                        }
                    }
                }
                else
                {
                    // This maps the row type back to the local full path so that the existence
                    // test below can run; circuit and GGA rows rebuild the path from the file name
                    // in column 1.
                    if (lvAdd.SubItems[0].Text == Properties.Resources.Games)
                    {
                        sFile = msGamesFilename;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.Players)
                    {
                        sFile = msPlayersFilename;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.Gogol)
                    {
                        sFile = msGogol;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.Labyrinth)
                    {
                        sFile = msLabyrinth;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.Toby)
                    {
                        sFile = msToby;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.Bubo)
                    {
                        sFile = msBubo;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.Galviren)
                    {
                        sFile = msGalviren;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.HelpGalviren)
                    {
                        sFile = msGalvirenHelpFilename;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.HelpBubo)
                    {
                        sFile = msBuboHelpFilename;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.Circuit)
                    {
                        sFile = Path.Combine(msCircuitsFilesPath, lvAdd.SubItems[1].Text);
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.GGAShort)
                    {
                        sFile = Path.Combine(msGGAFilesPath, lvAdd.SubItems[1].Text);
                    }

                    // A file the server does not have is offered for upload only when it exists
                    // locally, the user is an administrator, and it is a data file rather than an
                    // executable or a help PDF. Every other row is removed.
                    if (File.Exists(sFile) && mbIsAdmin && !IsExe(lvAdd.SubItems[0].Text) && lvAdd.SubItems[0].Text != Properties.Resources.HelpGalviren && lvAdd.SubItems[0].Text != Properties.Resources.HelpBubo)
                    {
                        lvAdd.ImageIndex = 25;                             // Upload
                        lvAdd.SubItems[4].Text = Properties.Resources.UpdateDataToUpload;
                        lvAdd.BackColor = Color.FromArgb(253, 253, 210);
                        lvAdd.ForeColor = Color.Navy;
                        lvAdd.Checked = true;

                        Application.DoEvents();
                    }
                    else
                    {
                        lvAdd.Remove();
                    }
                }
            }

            // The second pass adds a row for each server file that has no local row, so files
            // missing locally can be downloaded.
            IDictionaryEnumerator Enumerator = mhtFilesVersion.GetEnumerator();
            bool bFound = false;

            while (Enumerator.MoveNext())
            {
                // Names that start with fMain.GetPlayoffFilenameRoot() are skipped; playoff files
                // are fetched only through their GGA file in Download.
                if (!Enumerator.Key.ToString().StartsWith(fMain.GetPlayoffFilenameRoot()))
                {
                    bFound = false;

                    foreach (ListViewItem lvAdd in lvUpdates.Items)
                    {
                        if (lvAdd.SubItems[1].Text == Enumerator.Key.ToString())
                        {
                            bFound = true;
                            break;
                        }
                    }

                    // The linear search over rows runs once per server entry. The name must also
                    // pass ExtensionIsOk, so server entries with other extensions are ignored.
                    if (!bFound && ExtensionIsOk(Enumerator.Key.ToString()))
                    {
                        string sType = string.Empty;
                        if (Enumerator.Key.ToString() == Path.GetFileName(msGamesFilename))
                        {
                            sType = Properties.Resources.Games;
                        }
                        else if (Enumerator.Key.ToString() == Path.GetFileName(msPlayersFilename))
                        {
                            sType = Properties.Resources.Players;
                        }
                        else if (Enumerator.Key.ToString() == Path.GetFileName(msGogol))
                        {
                            sType = Properties.Resources.Gogol;
                        }
                        else if (Enumerator.Key.ToString() == Path.GetFileName(msGalviren))
                        {
                            sType = Properties.Resources.Galviren;
                        }
                        else if (Enumerator.Key.ToString() == Path.GetFileName(msBubo))
                        {
                            sType = Properties.Resources.Bubo;
                        }
                        else if (Enumerator.Key.ToString() == Path.GetFileName(msLabyrinth))
                        {
                            sType = Properties.Resources.Labyrinth;
                        }
                        else if (Enumerator.Key.ToString() == Path.GetFileName(msToby))
                        {
                            sType = Properties.Resources.Toby;
                        }
                        else if (Enumerator.Key.ToString() == Path.GetFileName(msGalvirenHelpFilename))
                        {
                            sType = Properties.Resources.HelpGalviren;
                        }
                        else if (Enumerator.Key.ToString() == Path.GetFileName(msBuboHelpFilename))
                        {
                            sType = Properties.Resources.HelpBubo;
                        }
                        else if (Enumerator.Key.ToString().StartsWith(fMain.GetGGAFilenameRoot()))
                        {
                            // GGA and circuit files are recognised by the name roots that fMain
                            // and CircuitData return, while every other type needs an exact file
                            // name match.
                            sType = Properties.Resources.GGAShort;
                        }
                        else if (Enumerator.Key.ToString().StartsWith(CircuitData.GetCircuitFilenameRoot()))
                        {
                            sType = Properties.Resources.Circuit;
                        }
                        else
                        {
                            // An unrecognised server name gets no row.
                            continue;
                        }

                        // New rows have an empty current-version cell and carry the server value
                        // as the found version; Download later writes that value as the local
                        // file's date.
                        ListViewItem lvAdd = lvUpdates.Items.Add(sType);
                        lvAdd.SubItems.Add(Enumerator.Key.ToString());
                        lvAdd.SubItems.Add(string.Empty);
                        lvAdd.SubItems.Add(Enumerator.Value.ToString());                       // Found version
                        lvAdd.SubItems.Add(Properties.Resources.UpdateMissingData);            // Message

                        // Every added row counts as pending, so closing without a data download
                        // asks for confirmation unless the form is in auto mode.
                        mSomethingToUpdate = true;
                        lvAdd.ImageIndex = 23;               // Download
                        lvAdd.BackColor = Color.FromArgb(210, 253, 210);
                        lvAdd.ForeColor = Color.Navy;
                        lvAdd.Checked = true;

                        Application.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Extension file is ok
        /// </summary>
        /// <param name="sFile">File</param>
        /// <returns></returns>
        private bool ExtensionIsOk(string sFile)
        {
            // Visual Studio host executables and playoff files are never listed. For example,
            // "Bubo.vshost.exe" and "Galviren.Playoff.x.xml" are rejected.
            if (sFile.EndsWith(".vshost.exe") || Path.GetFileName(sFile).StartsWith("Galviren.Playoff."))
            {
                return false;
            }

            // The extension test is case-sensitive, so "Bubo.exe" passes while "Bubo.EXE" or
            // "notes.txt" does not.
            return Path.GetExtension(sFile) == ".exe" || Path.GetExtension(sFile) == ".pdf" || Path.GetExtension(sFile) == ".xml";
        }

        #endregion

        #region Click download

        /// <summary>
        /// Click on button Download
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bDownload_Click(object sender, EventArgs e)
        {
            Download();
        }

        /// <summary>
        /// Download all files
        /// </summary>
        private void Download()
        {
            // The wait cursor stays until SetButton has re-evaluated the buttons at the end.
            Cursor = Cursors.WaitCursor;

            // One FTPManager, built from the update address with empty strings for its other two
            // arguments, serves every file in this pass, including playoff files.
            FTPManager cDropper = new FTPManager(mFTP, "", "");
            string sMyFile = string.Empty;
            string sMyLocal = string.Empty;
            bool bGGA = false;
            bool bIsOther = false;

            foreach (ListViewItem lvAdd in lvUpdates.Items)
            {
                // Both conditions are needed: the row must be checked, and it must be in the
                // Download state. Rows that the user unchecked, or that are already Ok, are
                // skipped.
                if (lvAdd.Checked && lvAdd.ImageIndex == 23)                                                                                  // Download
                {
                    // bIsOther marks data files whose download counts towards mbUpdated, and bGGA
                    // adds the playoff fetch afterwards.
                    bGGA = false;
                    bIsOther = false;

                    // Each branch fixes two names: the file name requested on the server, and the
                    // local path the downloaded file replaces.
                    if (lvAdd.SubItems[0].Text == Properties.Resources.Players)                                                   // Player
                    {
                        sMyFile = Path.GetFileName(msPlayersFilename);
                        sMyLocal = msPlayersFilename;
                        bIsOther = true;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.Games)                                                // Games
                    {
                        sMyFile = Path.GetFileName(msGamesFilename);
                        sMyLocal = msGamesFilename;
                        bIsOther = true;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.Labyrinth)                                             // Web
                    {
                        sMyFile = Path.GetFileName(msLabyrinth);
                        sMyLocal = msLabyrinth;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.Toby)                                                   // Provider
                    {
                        sMyFile = Path.GetFileName(msToby);
                        sMyLocal = msToby;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.Gogol)                                                 // GGA
                    {
                        sMyFile = Path.GetFileName(msGogol);
                        sMyLocal = msGogol;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.Galviren)                                                 // Galviren
                    {
                        sMyFile = Path.GetFileName(msGalviren);
                        sMyLocal = msGalviren;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.Bubo)                                                  // Bubo
                    {
                        sMyFile = Path.GetFileName(msBubo);
                        sMyLocal = msBubo;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.HelpGalviren)                                            // Help Galviren
                    {
                        sMyFile = Path.GetFileName(msGalvirenHelpFilename);
                        sMyLocal = msGalvirenHelpFilename;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.HelpBubo)                                            // Help Bubo
                    {
                        sMyFile = Path.GetFileName(msBuboHelpFilename);
                        sMyLocal = msBuboHelpFilename;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.Circuit)                                               // Circuit
                    {
                        sMyFile = lvAdd.SubItems[1].Text;
                        sMyLocal = Path.Combine(msCircuitsFilesPath, lvAdd.SubItems[1].Text);
                        bIsOther = true;
                    }
                    else if (lvAdd.SubItems[0].Text == Properties.Resources.GGAShort)                                              // GGA
                    {
                        sMyFile = lvAdd.SubItems[1].Text;
                        sMyLocal = Path.Combine(msGGAFilesPath, lvAdd.SubItems[1].Text);
                        bIsOther = true;
                        // GGA files are also data files, so they set both flags.
                        bGGA = true;
                    }
                    else
                    {
                        // A row type that matches none of the branches is left unchanged.
                        continue;
                    }

                    // The server file lands in the Temp folder under its own name. On failure the
                    // row turns to Error and is unchecked, and lvUpdates_ItemChecked keeps it
                    // unchecked afterwards.
                    if (!cDropper.Download(msTempPath, sMyFile))
                    {
                        lvAdd.ImageIndex = 26;           // Error
                        lvAdd.SubItems[4].Text = Properties.Resources.UpdateDownloadError;
                        lvAdd.BackColor = Color.FromArgb(253, 210, 210);
                        lvAdd.ForeColor = Color.Navy;
                        lvAdd.Checked = false;

                        lvAdd.EnsureVisible();
                        Application.DoEvents();
                    }
                    else
                    { 
                        // CopyFile backs up and removes the old local file before moving the new
                        // one into place.
                        if (CopyFile(Path.Combine(msTempPath, sMyFile), sMyLocal))
                        {
                            if (!IsExe(lvAdd.SubItems[0].Text))
                            {
                                // Data and help files get the server's date as their last write
                                // time, so a later SearchData finds the local and remote dates
                                // equal and marks the row Ok. Executables keep their own date,
                                // because they are compared by ProductVersion.
                                File.SetLastWriteTime(sMyLocal, Convert.ToDateTime(lvAdd.SubItems[3].Text));
                            }

                            // Once set, the flag is not cleared by a later executable download.
                            if (!mbUpdated)
                            {
                                mbUpdated = bIsOther;
                            }

                            lvAdd.ImageIndex = 24;           // Ok
                            // The current-version cell now shows the found version, matching what
                            // SearchData would read from the file.
                            lvAdd.SubItems[2].Text = lvAdd.SubItems[3].Text;
                            lvAdd.SubItems[4].Text = Properties.Resources.UpdateDataOk;
                            lvAdd.BackColor = Color.White;
                            lvAdd.ForeColor = SystemColors.WindowText;
                            lvAdd.Checked = false;

                            lvAdd.EnsureVisible();
                            
                            Application.DoEvents();

                            if (bGGA)
                            {
                                // The GGA file just installed is read back to learn which playoff
                                // rankings have more than one player.
                                GGA cGGA = LoadGGA(sMyLocal);

                                if (cGGA == null)                // Unreadable: LoadGGA said so, no playoffs to fetch
                                {
                                    continue;
                                }

                                string sFilename = Path.GetFileNameWithoutExtension(sMyLocal);
                                // The year comes from the last four characters of the name without
                                // its extension. For example, "Galviren.2021" gives 2021. The name
                                // must end in four digits, or the conversion throws.
                                int iYear = Convert.ToInt16(sFilename.Substring(sFilename.Length - 4, 4));

                                // A playoff file is fetched only for a ranking with more than one
                                // playoff player. The fetch results are not checked, and the row's
                                // Ok state reflects only the GGA file itself.
                                if (cGGA.iStatusPlayoffPlayers > 1)
                                {
                                    sMyFile = fMain.GetPlayoffFilenameRoot(RankingType.GGA) + iYear + fMain.GetExtension();
                                    sMyLocal = fMain.GetPlayoffFilename(msGGAFilesPath, iYear, RankingType.GGA);

                                    // The playoff name on the server is the root for that ranking,
                                    // followed by the year and fMain's extension; the local path
                                    // comes from fMain.GetPlayoffFilename for the same ranking and
                                    // year.
                                    cDropper.Download(msTempPath, sMyFile);
                                    CopyFile(Path.Combine(msTempPath, sMyFile), sMyLocal);
                                }

                                if (cGGA.iKingOfHeartsPlayoffPlayers > 1)
                                {
                                    sMyFile = fMain.GetPlayoffFilenameRoot(RankingType.KingOfHearts) + iYear + fMain.GetExtension();
                                    sMyLocal = fMain.GetPlayoffFilename(msGGAFilesPath, iYear, RankingType.KingOfHearts);

                                    cDropper.Download(msTempPath, sMyFile);
                                    CopyFile(Path.Combine(msTempPath, sMyFile), sMyLocal);
                                }

                                if (cGGA.iKingOfDiamondsPlayoffPlayers > 1)
                                {
                                    sMyFile = fMain.GetPlayoffFilenameRoot(RankingType.KingOfDiamonds) + iYear + fMain.GetExtension();
                                    sMyLocal = fMain.GetPlayoffFilename(msGGAFilesPath, iYear, RankingType.KingOfDiamonds);

                                    cDropper.Download(msTempPath, sMyFile);
                                    CopyFile(Path.Combine(msTempPath, sMyFile), sMyLocal);
                                }

                                if (cGGA.iKingOfClubsPlayoffPlayers > 1)
                                {
                                    sMyFile = fMain.GetPlayoffFilenameRoot(RankingType.KingOfClubs) + iYear + fMain.GetExtension();
                                    sMyLocal = fMain.GetPlayoffFilename(msGGAFilesPath, iYear, RankingType.KingOfClubs);

                                    cDropper.Download(msTempPath, sMyFile);
                                    CopyFile(Path.Combine(msTempPath, sMyFile), sMyLocal);
                                }

                                if (cGGA.iKingOfSpadesPlayoffPlayers > 1)
                                {
                                    sMyFile = fMain.GetPlayoffFilenameRoot(RankingType.KingOfSpades) + iYear + fMain.GetExtension();
                                    sMyLocal = fMain.GetPlayoffFilename(msGGAFilesPath, iYear, RankingType.KingOfSpades);

                                    cDropper.Download(msTempPath, sMyFile);
                                    CopyFile(Path.Combine(msTempPath, sMyFile), sMyLocal);
                                }
                            }
                        }
                        else
                        {
                            lvAdd.ImageIndex = 26;           // Error
                            lvAdd.SubItems[4].Text = Properties.Resources.UpdateCopyError;
                            lvAdd.BackColor = Color.FromArgb(253, 210, 210);
                            lvAdd.ForeColor = Color.Navy;
                            lvAdd.Checked = false;

                            lvAdd.EnsureVisible();
                            Application.DoEvents();
                        }
                    }
                }
            }

            SetButton();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copy file onto another
        /// </summary>
        /// <param name="sFileSource">Source</param>
        /// <param name="sFileDest">Destination</param>
        /// <returns>True</returns>
        private bool CopyFile(string sFileSource, string sFileDest)
        {
            try
            {
                // An existing target is first copied to a backup file, whose name is the target's
                // name plus fMain's backup extension, overwriting any earlier backup. It is then
                // made Normal so that read-only attributes do not block Delete, and finally
                // deleted.
                if (File.Exists(sFileDest))
                {
                    File.Copy(sFileDest, sFileDest + fMain.GetBackupExtension(), true);
                    File.SetAttributes(sFileDest, FileAttributes.Normal);
                    File.Delete(sFileDest);
                }

                // The target is deleted first because File.Move throws when the destination
                // already exists.
                File.Move(sFileSource, sFileDest);
            }

            catch (Exception)
            {
                // Any failure in the backup, delete or move steps returns false, and the caller
                // marks the row with a copy error; steps that had already succeeded are not
                // undone.
                return false;
            }

            return true;
        }

        #endregion

        #region Click upload

        /// <summary>
        /// Click on button Upload to the website
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bUpload_Click(object sender, EventArgs e)
        {
            // Uploading asks for confirmation first; the default button is No.
            if (MessageBox.Show(Properties.Resources.MsgConfirmUpload, Properties.Resources.MsgWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            string sFilename = string.Empty;
            bool bGGA = false;
            bool bCircuit = false;

            foreach (ListViewItem lvAdd in lvUpdates.Items)
            {
                // Only checked data rows are uploaded; executables and help PDFs are never sent.
                if (!IsExe(lvAdd.SubItems[0].Text) && lvAdd.SubItems[0].Text != Properties.Resources.HelpGalviren && lvAdd.SubItems[0].Text != Properties.Resources.HelpBubo && lvAdd.Checked)            // Exclude Exe files
                {
                    // Rows in the Ok state are uploaded too, when the user checks them, as well as
                    // rows in the Upload state.
                    if (lvAdd.ImageIndex == 24 || lvAdd.ImageIndex == 25)                                                         // Ok or Upload
                    {
                        bGGA = false;
                        bCircuit = false;

                        // The server version entry is set to the local date from column 2 before
                        // Save runs, because Save sends the value under the file's name as the
                        // version date.
                        if (mhtFilesVersion.Contains(lvAdd.SubItems[1].Text))
                        {
                            mhtFilesVersion[lvAdd.SubItems[1].Text] = lvAdd.SubItems[2].Text;
                        }
                        else
                        {
                            mhtFilesVersion.Add(lvAdd.SubItems[1].Text, lvAdd.SubItems[2].Text);
                        }

                        // Only Players, Games, Circuit and GGA rows map to a local file; any other
                        // type is skipped by the continue below.
                        if (lvAdd.SubItems[0].Text == Properties.Resources.Players)                                                   // Player
                        {
                            sFilename = msPlayersFilename;
                        }
                        else if (lvAdd.SubItems[0].Text == Properties.Resources.Games)                                                // Games
                        {
                            sFilename = msGamesFilename;
                        }
                        else if (lvAdd.SubItems[0].Text == Properties.Resources.Circuit)                                               // Circuit
                        {
                            sFilename = Path.Combine(msCircuitsFilesPath, lvAdd.SubItems[1].Text);
                            bCircuit = true;
                        }
                        else if (lvAdd.SubItems[0].Text == Properties.Resources.GGAShort)                                              // GGA
                        {
                            sFilename = Path.Combine(msGGAFilesPath, lvAdd.SubItems[1].Text);
                            bGGA = true;
                            // A GGA row also sets bCircuit, so the website ranking generation
                            // inside the GGA branch runs for every GGA upload.
                            bCircuit = true;
                        }
                        else
                        {
                            continue;
                        }

                        // Save shows its own message on failure, and here the row turns to Error.
                        if (Save(sFilename))
                        {
                            lvAdd.ImageIndex = 24;           // Ok
                            // After a successful upload, the found version is set equal to the
                            // current version, matching the date now sent to the server.
                            lvAdd.SubItems[3].Text = lvAdd.SubItems[2].Text;
                            lvAdd.SubItems[4].Text = Properties.Resources.UpdateDataOk;
                            lvAdd.BackColor = Color.White;
                            lvAdd.ForeColor = SystemColors.WindowText;
                            lvAdd.Checked = false;

                            lvAdd.EnsureVisible();

                            Application.DoEvents();

                            if (bGGA)
                            {
                                // The year is taken from the last four characters of the name, as
                                // in Download.
                                string sNameOnly = Path.GetFileNameWithoutExtension(sFilename);
                                int iYear = Convert.ToInt16(sNameOnly.Substring(sNameOnly.Length - 4, 4));

                                // Each of the five playoff rankings is uploaded only if its local
                                // file exists. Their Save results are not checked, and they use
                                // their own entries in mhtFilesVersion, or the current time when
                                // they have none.
                                sFilename = fMain.GetPlayoffFilename(msGGAFilesPath, iYear, RankingType.GGA);                             // Player generale

                                if (File.Exists(sFilename))
                                {
                                    Save(sFilename);
                                }

                                sFilename = fMain.GetPlayoffFilename(msGGAFilesPath, iYear, RankingType.KingOfHearts);                    // King of Hearts

                                if (File.Exists(sFilename))
                                {
                                    Save(sFilename);
                                }

                                sFilename = fMain.GetPlayoffFilename(msGGAFilesPath, iYear, RankingType.KingOfDiamonds);                  // King of Diamonds

                                if (File.Exists(sFilename))
                                {
                                    Save(sFilename);
                                }

                                sFilename = fMain.GetPlayoffFilename(msGGAFilesPath, iYear, RankingType.KingOfClubs);                     // King of Clubs

                                if (File.Exists(sFilename))
                                {
                                    Save(sFilename);
                                }

                                sFilename = fMain.GetPlayoffFilename(msGGAFilesPath, iYear, RankingType.KingOfSpades);                    // King of Spades

                                if (File.Exists(sFilename))
                                {
                                    Save(sFilename);
                                }

                                if (bCircuit)
                                {
                                    // For a GGA file the generator works from the year; it must
                                    // save successfully before its output file from GetFile is
                                    // uploaded as a website ranking.
                                    WebSiteRankingGenerator cGenerator = new WebSiteRankingGenerator(mcSettings, mcPlayers, msTempPath, msGGAFilesPath);

                                    if (cGenerator.Save(iYear))
                                    {
                                        Save(cGenerator.GetFile(), true);
                                    }
                                }
                            }
                            else if (bCircuit)
                            {
                                // For a circuit file the generator works from the circuit file
                                // path instead of a year.
                                WebSiteRankingGenerator cGenerator = new WebSiteRankingGenerator(mcSettings, mcPlayers, msTempPath, msGGAFilesPath);

                                if (cGenerator.Save(sFilename))
                                {
                                    Save(cGenerator.GetFile(), true);
                                }
                            }
                        }
                        else
                        {
                            // The row is unchecked; lvUpdates_ItemChecked then keeps it unchecked.
                            lvAdd.ImageIndex = 26;           // Error
                            lvAdd.SubItems[4].Text = Properties.Resources.UpdateUploadError;
                            lvAdd.BackColor = Color.FromArgb(253, 210, 210);
                            lvAdd.ForeColor = Color.Navy;
                            lvAdd.Checked = false;

                            lvAdd.EnsureVisible();
                            Application.DoEvents();
                        }
                    }
                }
            }

            SetButton();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Save to server
        /// </summary>
        /// <param name="sFilename">Filename to upload</param>
        /// <param name="bWebsiteRanking">Website ranking file?</param>
        /// <returns>True or False</returns>
        private bool Save(string sFilename, bool bWebsiteRanking = false)
        {
            // The server knows a file by its bare name, the same key that mhtFilesVersion uses.
            string sName = Path.GetFileName(sFilename);
            DateTime dtFound = DateTime.Now;

            // A data file sends its version date from mhtFilesVersion when present, and the
            // current time otherwise; website ranking files always use the current time, although
            // UploadDocument does not receive it.
            if (!bWebsiteRanking && mhtFilesVersion.Contains(sName))
            { 
                dtFound = Convert.ToDateTime(mhtFilesVersion[sName]);
            }

            XmlDocument xmlDocument = new XmlDocument();

            try
            {
                // The file must be well-formed XML, because it is sent as an XmlDocument; if it
                // cannot be loaded, nothing is sent.
                xmlDocument.Load(sFilename);
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.SavePreError);
                return false;
            }

            int iReturn = 0;
            bool bSave = true;
            Labyrinth.WSGalviren cWS = null;
            string sException = string.Empty;
            // sProgram is changed only for website ranking uploads, and SaveDocument always
            // receives msProgram.
            string sProgram = msProgram;

            try
            {
                cWS = new Labyrinth.WSGalviren();

                if (bWebsiteRanking)
                {
                    // The program name sent with a ranking document follows the file name prefix:
                    // "Circuit." gives "Bubo" and "GGA." gives "Galviren". Any other name keeps
                    // the calling program.
                    if (sName.StartsWith("Circuit."))
                    {
                        sProgram = "Bubo";
                    }
                    else if (sName.StartsWith("GGA."))
                    {
                        sProgram = "Galviren";
                    }

                    // Both calls send the local user and machine names, the program name and
                    // version, and the website credentials from Settings.
                    iReturn = cWS.UploadDocument(Environment.UserName, Environment.MachineName, sProgram, Application.ProductVersion, mcSettings.sWebsiteUsername, mcSettings.sWebsitePassword, sName, xmlDocument);
                }
                else
                {
                    // The file name is sent with an empty string in the next argument and the
                    // version date from above.
                    iReturn = cWS.SaveDocument(Environment.UserName, Environment.MachineName, msProgram, Application.ProductVersion, mcSettings.sWebsiteUsername, mcSettings.sWebsitePassword, sName, string.Empty, dtFound, xmlDocument);
                }
            }
            catch (Exception err)
            {
                sException = err.Message;
                // -100 marks a local exception, such as a network failure, so that it shares the
                // result handling below; the exception text is shown instead of a resource
                // message.
                iReturn = -100;
                if (cWS != null)
                {
                    // The web service client is aborted only if it was created before the
                    // exception.
                    cWS.Abort();
                }
            }

            // Each listed negative code shows its own resource message and counts as a failure.
            switch (iReturn)
            {
                case -100:
                    MessageBox.Show(sException);
                    bSave = false;
                    break;

                case -10:
                    MessageBox.Show(Properties.Resources.SaveParametersNotValid);
                    bSave = false;
                    break;

                case -11:
                    MessageBox.Show(Properties.Resources.SaveUserNotFound);
                    bSave = false;
                    break;

                case -12:
                    MessageBox.Show(Properties.Resources.SaveUserNotEnabled);
                    bSave = false;
                    break;

                case -20:
                    MessageBox.Show(Properties.Resources.SaveFilenameInvalid);
                    bSave = false;
                    break;

                case -21:
                    MessageBox.Show(Properties.Resources.SaveByteArrayInvalid);
                    bSave = false;
                    break;

                case -22:
                    MessageBox.Show(Properties.Resources.SaveVersionDateInvalid);
                    bSave = false;
                    break;

                case -23:
                    MessageBox.Show(Properties.Resources.SaveXmlDocumentInvalid);
                    bSave = false;
                    break;

                case -30:
                    MessageBox.Show(Properties.Resources.SaveErrorInsert);
                    bSave = false;
                    break;

                case -31:
                    MessageBox.Show(Properties.Resources.SaveErrorUpdate);
                    bSave = false;
                    break;

                case -40:
                    MessageBox.Show(Properties.Resources.SaveError1);
                    bSave = false;
                    break;

                case -41:
                    MessageBox.Show(Properties.Resources.SaveError2);
                    bSave = false;
                    break;

                case -42:
                    MessageBox.Show(Properties.Resources.SaveError3);
                    bSave = false;
                    break;

                case -43:
                    MessageBox.Show(Properties.Resources.SaveError4);
                    bSave = false;
                    break;

                // Any code not listed above, including zero and every positive value, counts as
                // success.
                default:
                    bSave = true;
                    break;
            }

            return bSave;
        }

        #endregion

        #region Set button

        /// <summary>
        /// Set button
        /// </summary>
        private void SetButton()
        {
            // Columns are resized again because downloads and uploads change the cell texts.
            for (int i = 0; i < lvUpdates.Columns.Count; i++)
            {
                lvUpdates.Columns[i].Width = -2;
            }

            bDownload.Enabled = false;
            // Upload starts enabled for every administrator, so for them only the Download state
            // is searched below. Non-administrators never get Upload-state rows, so their Upload
            // button stays disabled.
            bUpload.Enabled = mbIsAdmin;

            foreach (ListViewItem lvAdd in lvUpdates.Items)
            {
                // The loop stops as soon as both buttons are enabled. A button is enabled by any
                // row in its state, whether checked or not.
                if (bDownload.Enabled && bUpload.Enabled)
                {
                    break;
                }

                if (!bDownload.Enabled)
                {
                    bDownload.Enabled = lvAdd.ImageIndex == 23; // Download
                }

                if (!bUpload.Enabled)
                {
                    bUpload.Enabled = lvAdd.ImageIndex == 25;
                }
            }
        }

        /// <summary>
        /// Load Galviren's GGA
        /// </summary>
        /// <param name="sGGAFilename">File GGA</param>
        /// <returns>GGA object</returns>
        private GGA LoadGGA(string sGGAFilename)
        {
            GGA cGGA = null;

            try
            {
                // This reads the whole GGA object from the file with XmlSerializer.
                XmlSerializer cSerializer = new XmlSerializer(typeof(GGA));

                using (TextReader cRead = new StreamReader(sGGAFilename))
                {
                    cGGA = (GGA)cSerializer.Deserialize(cRead);

                    cRead.Close();
                }
            }
            catch (Exception Err)
            {
                // Any read or parse error is shown to the user, and null is returned; Download
                // treats null as a GGA file with no playoffs to fetch.
                MessageBox.Show(Err.Message);
            }

            return cGGA;
        }

        #endregion

        #region Click and Column click

        /// <summary>
        /// Check check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvUpdates_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Checks set in code during construction are ignored.
            if (mbLoading)
            {
                return;
            }

            ListViewItem lvSelect = e.Item;

            // Rows in the Error state cannot be checked, so Download and Upload skip them until
            // the list is rebuilt.
            if (lvSelect.ImageIndex == 26)  // Error
            {
                lvSelect.Checked = false;
            }
        }

        /// <summary>
        /// Deselect all row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bDeselectAll_Click(object sender, EventArgs e)
        {
            // Unchecking every row leaves Download and Upload with nothing to act on until rows
            // are checked again; the row states and buttons stay as they are.
            foreach (ListViewItem lvAdd in lvUpdates.Items)
            {
                lvAdd.Checked = false;
            }
        }

        #endregion

        #region Closing

        /// <summary>
        /// Closing the page with an X
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fUpdates_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Outside auto mode, a close with downloads still pending and no data file downloaded
            // asks for confirmation. Answering No cancels the close, whether it was started by the
            // X button or by the DialogResult that Exit sets.
            if (!mbAuto && mSomethingToUpdate && !mbUpdated)
            {
                if (MessageBox.Show(Properties.Resources.MsgDataNotUpdated, Properties.Resources.MsgWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    e.Cancel = true;

                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds any designer components; the controls themselves are released by
            // the base Form disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The five columns of lvUpdates are added in this order, and sub-items 0 to 4 of every row
        /// follow it: chType, chData, chCurrentVersion, chFoundVersion and chNotes.
        /// </summary>
        private IContainer components = null;
        private ListView lvUpdates;
        private ColumnHeader chData;
        private ColumnHeader chCurrentVersion;
        private ColumnHeader chFoundVersion;
        private Button bDownload;
        private Button bOk;
        private Button bUpload;
        private ColumnHeader chNotes;
        private ColumnHeader chType;
        private Button bDeselectAll;

        /// <summary>
        /// The list has check boxes, which drive which rows Download and Upload act on, and Sorting
        /// is set to Descending, so rows appear sorted by their type text in descending order
        /// rather than in insertion order. Both action buttons start disabled until SetButton runs.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fUpdates));
            this.lvUpdates = new ListView();
            this.chType = new ColumnHeader();
            this.chData = new ColumnHeader();
            this.chCurrentVersion = new ColumnHeader();
            this.chFoundVersion = new ColumnHeader();
            this.chNotes = new ColumnHeader();
            this.bDownload = new Button();
            this.bOk = new Button();
            this.bUpload = new Button();
            this.bDeselectAll = new Button();
            this.SuspendLayout();
            // 
            // lvUpdates
            // 
            this.lvUpdates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvUpdates.BackColor = Color.White;
            this.lvUpdates.CheckBoxes = true;
            this.lvUpdates.Columns.AddRange(new ColumnHeader[] { this.chType, this.chData, this.chCurrentVersion, this.chFoundVersion, this.chNotes });
            this.lvUpdates.FullRowSelect = true;
            this.lvUpdates.GridLines = true;
            this.lvUpdates.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvUpdates.Location = new Point(3, 12);
            this.lvUpdates.Name = "lvUpdates";
            this.lvUpdates.ShowGroups = false;
            this.lvUpdates.Size = new Size(688, 337);
            this.lvUpdates.Sorting = SortOrder.Descending;
            this.lvUpdates.TabIndex = 0;
            this.lvUpdates.UseCompatibleStateImageBehavior = false;
            this.lvUpdates.View = View.Details;
            this.lvUpdates.ItemChecked += new ItemCheckedEventHandler(this.lvUpdates_ItemChecked);
            // 
            // chType
            // 
            this.chType.Text = "Tipo";
            this.chType.Width = 80;
            // 
            // chData
            // 
            this.chData.Text = "Archivio";
            this.chData.Width = 80;
            // 
            // chCurrentVersion
            // 
            this.chCurrentVersion.Text = "Versione corrente";
            this.chCurrentVersion.Width = 200;
            // 
            // chFoundVersion
            // 
            this.chFoundVersion.Text = "Ultima versione";
            this.chFoundVersion.Width = 200;
            // 
            // chNotes
            // 
            this.chNotes.Text = "Note";
            this.chNotes.Width = 400;
            // 
            // bDownload
            // 
            this.bDownload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bDownload.Enabled = false;
            this.bDownload.Location = new Point(697, 303);
            this.bDownload.Name = "bDownload";
            this.bDownload.Size = new Size(77, 46);
            this.bDownload.TabIndex = 4;
            this.bDownload.Text = "Aggiorna dati";
            this.bDownload.UseVisualStyleBackColor = true;
            this.bDownload.Click += new EventHandler(this.bDownload_Click);
            // 
            // bOk
            // 
            this.bOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bOk.Location = new Point(697, 12);
            this.bOk.Name = "bOk";
            this.bOk.Size = new Size(77, 23);
            this.bOk.TabIndex = 1;
            this.bOk.Text = "Ok";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new EventHandler(this.bOk_Click);
            // 
            // bUpload
            // 
            this.bUpload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bUpload.Enabled = false;
            this.bUpload.Location = new Point(697, 251);
            this.bUpload.Name = "bUpload";
            this.bUpload.Size = new Size(77, 46);
            this.bUpload.TabIndex = 3;
            this.bUpload.Text = "Invia dati";
            this.bUpload.UseVisualStyleBackColor = true;
            this.bUpload.Click += new EventHandler(this.bUpload_Click);
            // 
            // bDeselectAll
            // 
            this.bDeselectAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bDeselectAll.Location = new Point(697, 41);
            this.bDeselectAll.Name = "bDeselectAll";
            this.bDeselectAll.Size = new Size(77, 46);
            this.bDeselectAll.TabIndex = 2;
            this.bDeselectAll.Text = "Deseleziona tutto";
            this.bDeselectAll.UseVisualStyleBackColor = true;
            this.bDeselectAll.Click += new EventHandler(this.bDeselectAll_Click);
            // 
            // fUpdates
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 361);
            this.Controls.Add(this.bDeselectAll);
            this.Controls.Add(this.bUpload);
            this.Controls.Add(this.bDownload);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.lvUpdates);
            this.Font = new Font("Segoe UI", 8.25F);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "fUpdates";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Controllo ed aggiornamento dati";
            this.FormClosing += new FormClosingEventHandler(this.fUpdates_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
