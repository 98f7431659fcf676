/*
 * Defines the XML-serialized season model, a GGA with its games, rankings, playoff settings and
 * score lists, plus a player-rename propagator. ModifiedPlayers takes old/new name pairs and, for
 * each pair that really changes, rewrites every matching ranking in the season and playoff files
 * of the GGA folder and every matching score in the circuit files of the Circuits folder. Each
 * file is loaded, edited in memory and saved back only when something matched. Load or save errors
 * are shown in a message box and the file is skipped. Both folders are resolved from the directory
 * of the path given to the ModifiedPlayers constructor.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Diagnostics.Eventing.Reader;

namespace Galviren
{
    /// <summary>
    /// Holds a game's previous name and branch next to the new ones, all starting as empty strings.
    /// </summary>
    public class ModifiedGame
    {
        public string sOldName { get; set; }
        public string sOldBranch { get; set; }

        public string sName { get; set; }
        public string sBranch { get; set; }

        public ModifiedGame()
        {
            sOldName = string.Empty;
            sOldBranch = string.Empty;

            sName = string.Empty;
            sBranch = string.Empty;
        }
    }

    /// <summary>
    /// Owns the list of game rename entries; the list is created empty so callers can add to it
    /// without a null check.
    /// </summary>
    public class ModifiedGames
    {
        public List<ModifiedGame> lModifiedGames { get; set; }

        public ModifiedGames()
        {
            lModifiedGames = new List<ModifiedGame>();
        }
    }

    /// <summary>
    /// One placement in a game: the player's first name, last name and ranking, where the ranking
    /// is kept as text rather than a number.
    /// </summary>
    [XmlType("GGAGameRanking")]
    public class GGAGameRanking
    {
        [XmlElement("Name")]
        public string sName { get; set; }
        [XmlElement("LastName")]
        public string sLastName { get; set; }

        [XmlElement("Ranking")]
        public string sRanking { get; set; }

        public GGAGameRanking()
        {
            sName = string.Empty;
            sLastName = string.Empty;

            sRanking = string.Empty;
        }
    }

    /// <summary>
    /// A single game of the season with its branch and two flags; a game whose lGGAGameRankings is
    /// non-empty counts as completed in IsBranchEnded.
    /// </summary>
    [XmlType("GGAGame")]
    public class GGAGame
    {
        [XmlElement("Name")]
        public string sName { get; set; }
        [XmlElement("Branch")]
        public string sBranch { get; set; }

        [XmlElement("ExcludeFromGGA")]
        public bool bExcludeFromGGA { get; set; }
        [XmlElement("PlayoffSemifinalOnly")]
        public bool bPlayoffSemifinalOnly { get; set; }

        /// <summary>
        /// Rankings serialize as an element named GGAGame nested inside each GGAGame item, with one
        /// GGAGameRanking child per placement.
        /// </summary>
        [XmlArray("GGAGame")]
        [XmlArrayItem("GGAGameRanking")]
        public List<GGAGameRanking> lGGAGameRankings { get; set; }

        public GGAGame()
        {
            sName = string.Empty;
            sBranch = string.Empty;
            bExcludeFromGGA = false;
            bPlayoffSemifinalOnly = false;
            lGGAGameRankings = new List<GGAGameRanking>();
        }
    }

    /// <summary>
    /// Root object of one season file, written as GGAStructure. Deserialization runs the
    /// parameterless constructor first, so elements missing from a file keep the defaults set by
    /// Initialize, and every list exists even when the file has none.
    /// </summary>
    [XmlRoot("GGAStructure")]
    [XmlInclude(typeof(Game))]
    public class GGA
    {
        [XmlElement("Year")]
        public int iYear { get; set; }
        [XmlElement("StartYear")]
        public int iStartYear { get; set; }

        [XmlElement("Status")]
        public string sStatus { get; set; }
        [XmlElement("Notes")]
        public string sNotes { get; set; }

        [XmlElement("StatusPlayoffPlayers")]
        public int iStatusPlayoffPlayers { get; set; }
        [XmlElement("JoinGGAKingOfDiamondsWithClubs")]
        public bool bJoinGGAKingOfDiamondsWithClubs { get; set; }

        [XmlElement("KingOfSpadeSeparateRanking")]
        public bool bKingOfSpadeSeparateRanking { get; set; }

        [XmlElement("KingOfHeartsPlayoffPlayers")]
        public int iKingOfHeartsPlayoffPlayers { get; set; }
        [XmlElement("KingOfDiamondsPlayoffPlayers")]
        public int iKingOfDiamondsPlayoffPlayers { get; set; }
        [XmlElement("KingOfClubsPlayoffPlayers")]
        public int iKingOfClubsPlayoffPlayers { get; set; }
        [XmlElement("KingOfSpadesPlayoffPlayers")]
        public int iKingOfSpadesPlayoffPlayers { get; set; }

        /// <summary>
        /// Each playoff list serializes under its own array name, with one Score element per
        /// GGAScore, and starts empty.
        /// </summary>
        [XmlArray("GGAStartPlayoffScores")]
        [XmlArrayItem("Score")]
        public List<GGAScore> lGGAStartPlayoffScores { get; set; }
        [XmlArray("GGAPlayoffScores")]
        [XmlArrayItem("Score")]
        public List<GGAScore> lGGAPlayoffScores { get; set; }
        [XmlArray("BranchesStartPlayoff")]
        [XmlArrayItem("Score")]
        public List<GGAScore> lBranchesStartPlayoffScores { get; set; }
            
        [XmlArray("BranchesSemifinalPlayoff")]
        [XmlArrayItem("Score")]
        public List<GGAScore> lBranchesSemifinalPlayoffScores { get; set; }
            
        [XmlArray("BranchesPlayoff")]
        [XmlArrayItem("Score")]
        public List<GGAScore> lBranchesPlayoffScores { get; set; }

        /// <summary>
        /// Valid-game counters, one per branch for the GGA side and one per branch for the branches
        /// side; Initialize sets all eight to 0.
        /// </summary>
        [XmlElement("GGAKingOfHeartsValidGames")]
        public int iGGAKingOfHeartsValidGames { get; set; }
        [XmlElement("GGAKingOfDiamondsValidGames")]
        public int iGGAKingOfDiamondsValidGames { get; set; }
        [XmlElement("GGAKingOfClubsValidGames")]
        public int iGGAKingOfClubsValidGames { get; set; }
        [XmlElement("GGAKingOfSpadesValidGames")]
        public int iGGAKingOfSpadesValidGames { get; set; }

        [XmlElement("BranchesKingOfHeartsValidGames")]
        public int iBranchesKingOfHeartsValidGames { get; set; }
        [XmlElement("BranchesKingOfDiamondsValidGames")]
        public int iBranchesKingOfDiamondsValidGames { get; set; }
        [XmlElement("BranchesKingOfClubsValidGames")]
        public int iBranchesKingOfClubsValidGames { get; set; }
        [XmlElement("BranchesKingOfSpadesValidGames")]
        public int iBranchesKingOfSpadesValidGames { get; set; }

        /// <summary>
        /// Three bonus values that Initialize sets to 0.0.
        /// </summary>
        [XmlElement("KingOfSpadesWomenBonus1")]
        public double dKingOfSpadesWomenBonus1 { get; set; }
        [XmlElement("KingOfSpadesWomenBonus2")]
        public double dKingOfSpadesWomenBonus2 { get; set; }
        [XmlElement("KingOfSpadesWomenBonus3")]
        public double dKingOfSpadesWomenBonus3 { get; set; }

        [XmlElement("DifferentBranchesScores")]
        public bool bDifferentBranchesScores { get; set; }

        /// <summary>
        /// Season score list and per-branch score lists, created empty by the constructor and left
        /// untouched by Clear.
        /// </summary>
        [XmlArray("GGAScore")]
        [XmlArrayItem("Score")]
        public List<GGAScore> lGGAScores { get; set; }
        [XmlArray("KingOfHeartsScore")]
        [XmlArrayItem("Score")]
        public List<GGAScore> lKingOfHeartsScores { get; set; }
        [XmlArray("KingOfDiamondsScore")]
        [XmlArrayItem("Score")]
        public List<GGAScore> lKingOfDiamondsScores { get; set; }
        [XmlArray("KingOfClubsScore")]
        [XmlArrayItem("Score")]
        public List<GGAScore> lKingOfClubsScores { get; set; }
        [XmlArray("KingOfSpadesScore")]
        [XmlArrayItem("Score")]
        public List<GGAScore> lKingOfSpadesScores { get; set; }

        /// <summary>
        /// Games of the season, written as GGA with one GGAGame element each; IsBranchEnded and the
        /// rename scan both walk this list.
        /// </summary>
        [XmlArray("GGA")]
        [XmlArrayItem("GGAGame")]
        public List<GGAGame> lGGAGames { get; set; }

        /// <summary>
        /// Resets every scalar setting to its default. The lists are left as they are, so the
        /// constructor has to create them and Clear empties only the games.
        /// </summary>
        private void Initialize()
        {
            iYear = 0;
            iStartYear = 0;

            // A new season starts with the StatusToPlay resource text as its status.
            sStatus = Galviren.Properties.Resources.StatusToPlay;
            sNotes = string.Empty;

            bJoinGGAKingOfDiamondsWithClubs = false;

            bKingOfSpadeSeparateRanking = false;

            iGGAKingOfHeartsValidGames = 0;
            iGGAKingOfDiamondsValidGames = 0;
            iGGAKingOfClubsValidGames = 0;
            iGGAKingOfSpadesValidGames = 0;
            iBranchesKingOfHeartsValidGames = 0;
            iBranchesKingOfDiamondsValidGames = 0;
            iBranchesKingOfClubsValidGames = 0;
            iBranchesKingOfSpadesValidGames = 0;

            // By default the status playoff and the KingOfHearts playoff take 4 players each,
            // while the other three branches take 0.
            iStatusPlayoffPlayers = 4;
            iKingOfHeartsPlayoffPlayers = 4;
            iKingOfDiamondsPlayoffPlayers = 0;
            iKingOfClubsPlayoffPlayers = 0;
            iKingOfSpadesPlayoffPlayers = 0;

            dKingOfSpadesWomenBonus1 = 0.0;
            dKingOfSpadesWomenBonus2 = 0.0;
            dKingOfSpadesWomenBonus3 = 0.0;

            bDifferentBranchesScores = false;
        }

        public GGA()
        {
            Initialize();

            lGGAGames = new List<GGAGame>();

            lGGAStartPlayoffScores = new List<GGAScore>();
            lGGAPlayoffScores = new List<GGAScore>();
            lBranchesStartPlayoffScores = new List<GGAScore>();
            lBranchesSemifinalPlayoffScores = new List<GGAScore>();
            lBranchesPlayoffScores = new List<GGAScore>();

            lGGAScores = new List<GGAScore>();
            lKingOfHeartsScores = new List<GGAScore>();
            lKingOfDiamondsScores = new List<GGAScore>();
            lKingOfClubsScores = new List<GGAScore>();
            lKingOfSpadesScores = new List<GGAScore>();
        }

        /// <summary>
        /// Only lGGAGames is emptied; the playoff lists and the five score lists keep their current
        /// contents.
        /// </summary>
        public void Clear()
        {
            Initialize();

            lGGAGames.Clear();
        }

        /// <summary>
        /// Counts the games of the requested branch and how many of them have at least one ranking;
        /// the branch is ended when both counts match. For example, three KoH games with rankings
        /// in two of them give 3 against 2, so the result is false. When there are no games of that
        /// branch, both counts are 0 and the result is true.
        /// </summary>
        public bool IsBranchEnded(RankingType rtBranch)
        {
            int iGames = 0;
            int iCompletedGames = 0;

            foreach (GGAGame cGGAGame in lGGAGames)
            {
                // Each branch is matched by comparing sBranch with its resource text. A
                // RankingType value outside these four cases filters nothing, so every game in the
                // season is counted.
                switch (rtBranch)
                {
                    case RankingType.KingOfHearts:
                        if (cGGAGame.sBranch != Galviren.Properties.Resources.KoH) continue;
                        break;
                    case RankingType.KingOfDiamonds:
                        if (cGGAGame.sBranch != Galviren.Properties.Resources.KoD) continue;
                        break;
                    case RankingType.KingOfClubs:
                        if (cGGAGame.sBranch != Galviren.Properties.Resources.KoC) continue;
                        break;
                    case RankingType.KingOfSpades:
                        if (cGGAGame.sBranch != Galviren.Properties.Resources.KoS) continue;
                        break;
                }

                // Reached only by games of the requested branch, or by every game when the branch
                // is not one of the four cases.
                ++iGames;

                if (cGGAGame.lGGAGameRankings.Count > 0)
                {
                    ++iCompletedGames;
                }
            }

            return iGames == iCompletedGames;
        }
    }

    /// <summary>
    /// Holds a player's previous first and last names and the new ones; Update treats the entry as
    /// a rename only when at least one of the two names differs.
    /// </summary>
    public class ModifiedPlayer
    {
        public string sOldName { get; set; }
        public string sOldLastName { get; set; }

        public string sName { get; set; }
        public string sLastName { get; set; }

        public ModifiedPlayer()
        {
            sOldName = string.Empty;
            sOldLastName = string.Empty;

            sName = string.Empty;
            sLastName = string.Empty;
        }
    }

    /// <summary>
    /// Applies a list of player renames to the stored season, playoff and circuit files.
    /// </summary>
    public class ModifiedPlayers
    {
        public List<ModifiedPlayer> lModifiedPlayers { get; set; }

        /// <summary>
        /// Directory of the path given to the constructor; the GGA and Circuits folders are looked
        /// up beneath it.
        /// </summary>
        private string msPath = string.Empty;

        public ModifiedPlayers(string sPath)
        {
            // Path.GetDirectoryName drops the last path segment, so a path such as Data\app.exe
            // yields Data, and the folders searched become Data\GGA and Data\Circuits.
            msPath = Path.GetDirectoryName(sPath);

            lModifiedPlayers = new List<ModifiedPlayer>();
        }

        /// <summary>
        /// With a null circuit, circuit files are still renamed, but none of them can make the
        /// result true.
        /// </summary>
        public bool Update(GGA cGGA)
        {
            return Update(cGGA, null);
        }

        /// <summary>
        /// With a null season, season files are still renamed, but none of them can make the result
        /// true.
        /// </summary>
        public bool Update(Circuit cCircuit)
        {
            return Update(null, cCircuit);
        }

        /// <summary>
        /// Only entries whose first or last name actually changed are applied, so unchanged entries
        /// cost no file scan. The result is true when a file scanned for a renamed player held the
        /// passed season (same year) or the passed circuit (compared by reference).
        /// </summary>
        public bool Update(GGA cGGA, Circuit cCircuit)
        {
            bool bUpdateFormulas = false;

            // Entries are applied in list order, and each one rescans both folders and saves
            // changed files, so a later entry sees the names written by an earlier one.
            foreach (ModifiedPlayer mpPlayer in lModifiedPlayers)
            {
                if ((mpPlayer.sLastName != mpPlayer.sOldLastName) || (mpPlayer.sName != mpPlayer.sOldName))
                {
                    // Both calls run for every changed entry; the result is an OR of the two, so
                    // the circuit scan is not skipped when the season scan already returned true.
                    if (UpdateGGA(mpPlayer, cGGA))
                    {
                        bUpdateFormulas = true;
                    }

                    if (UpdateCircuit(mpPlayer, cCircuit))
                    {
                        bUpdateFormulas = true;
                    }
                }
            }

            return bUpdateFormulas;
        }

        /// <summary>
        /// Scans every file named Galviren*.xml in the GGA folder; files whose name starts with
        /// Galviren.Playoff are read as Playoff, and all others are read as GGA.
        /// </summary>
        private bool UpdateGGA(ModifiedPlayer mpPlayer, GGA cCurrentGGA)
        {
            // Becomes true when a season file has the same year as cCurrentGGA, whether or not
            // that file held the player.
            bool bUpdateFormulas = false;

            string sGPath = Path.Combine(msPath, "GGA");
            // The GGA folder must exist: Directory.GetFiles throws when it does not, and the
            // exception leaves this method.
            string[] asGFiles = Directory.GetFiles(sGPath, "Galviren*.xml");

            foreach (string sGFile in asGFiles)
            {
                // Playoff files are recognized by file name alone, before any content is read, and
                // they are never matched against cCurrentGGA.
                if (Path.GetFileNameWithoutExtension(sGFile).StartsWith("Galviren.Playoff"))
                {
                    Playoff cPlayoff = LoadPlayoff(sGFile);
                    // A file that failed to load has already shown its error and is skipped.
                    if (cPlayoff == null)
                    {
                        continue;
                    }

                    bool bUpdate = false;

                    foreach (GGAGame cGGAGame in cPlayoff.lPlayoffGames)
                    {
                        foreach (GGAGameRanking cGGAGameRanking in cGGAGame.lGGAGameRankings)
                        {
                            // Matching needs both old names to be equal under ordinal,
                            // case-sensitive string comparison. The break stops at the first
                            // matching ranking of each game, so a player is renamed at most once
                            // per game.
                            if ((cGGAGameRanking.sLastName == mpPlayer.sOldLastName) && (cGGAGameRanking.sName == mpPlayer.sOldName))
                            {
                                cGGAGameRanking.sLastName = mpPlayer.sLastName;
                                cGGAGameRanking.sName = mpPlayer.sName;

                                bUpdate = true;

                                break;
                            }
                        }
                    }

                    if (bUpdate)
                    {
                        // Only files with a match are rewritten; the others stay as they were on
                        // disk.
                        SavePlayoff(sGFile, cPlayoff);
                    }
                }
                else
                {
                    GGA cGGA = LoadGGA(sGFile);
                    if (cGGA == null)
                    {
                        continue;
                    }

                    bool bUpdate = false;

                    // Without a current season, every file is only renamed and the result stays
                    // false.
                    if (cCurrentGGA != null)
                    {
                        // The file of the season passed in (same year) is renamed and written
                        // through that season, so the caller's object follows the rename.
                        if (cCurrentGGA.iYear == cGGA.iYear)
                        {
                            // From here on, the caller's season is edited and saved in place of
                            // the loaded copy, so the file ends up holding the caller's whole
                            // season object, including any other changes it carries.
                            cGGA = cCurrentGGA;
                            bUpdateFormulas = true;
                        }
                    }

                    foreach (GGAGame cGGAGame in cGGA.lGGAGames)
                    {
                        foreach (GGAGameRanking cGGAGameRanking in cGGAGame.lGGAGameRankings)
                        {
                            if ((cGGAGameRanking.sLastName == mpPlayer.sOldLastName) && (cGGAGameRanking.sName == mpPlayer.sOldName))
                            {
                                cGGAGameRanking.sLastName = mpPlayer.sLastName;
                                cGGAGameRanking.sName = mpPlayer.sName;

                                bUpdate = true;

                                break;
                            }
                        }
                    }

                    if (bUpdate)
                    {
                        // StreamWriter replaces the file's whole contents with the serialized
                        // season.
                        SaveGGA(sGFile, cGGA);
                    }
                }
            }

            return bUpdateFormulas;
        }

        /// <summary>
        /// Returns null after showing the exception message when the file is missing, unreadable or
        /// not a valid GGAStructure document; callers treat null as skip.
        /// </summary>
        private GGA LoadGGA(string sGGAFile)
        {
            GGA cGGA = null;

            try
            {
                XmlSerializer oSerializable = new XmlSerializer(typeof(GGA));

                using (TextReader oReader = new StreamReader(sGGAFile))
                {
                    cGGA = (GGA)oSerializable.Deserialize(oReader);

                    oReader.Close();
                }
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message);
            }

            return cGGA;
        }

        /// <summary>
        /// Serialization errors are shown in a message box and not rethrown, so the caller gets no
        /// signal about whether the save succeeded.
        /// </summary>
        private void SaveGGA(string sGGAFile, GGA cGGA)
        {
            try
            {
                XmlSerializer oSerializable = new XmlSerializer(typeof(GGA));

                using (TextWriter oWriter = new StreamWriter(sGGAFile))
                {
                    oSerializable.Serialize(oWriter, cGGA);

                    oWriter.Close();
                }
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message);
            }
        }

        /// <summary>
        /// Same pattern as LoadGGA for Playoff documents: any exception is shown and null is
        /// returned.
        /// </summary>
        private Playoff LoadPlayoff(string sPlayoffFile)
        {
            Playoff cPlayoff = null;

            try
            {
                XmlSerializer oSerializable = new XmlSerializer(typeof(Playoff));

                using (TextReader oReader = new StreamReader(sPlayoffFile))
                {
                    cPlayoff = (Playoff)oSerializable.Deserialize(oReader);

                    oReader.Close();
                }
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message);
            }

            return cPlayoff;
        }

        /// <summary>
        /// Overwrites the playoff file with the edited object; failures are reported only by
        /// message box.
        /// </summary>
        private void SavePlayoff(string sPlayoffFile, Playoff cPlayoff)
        {
            try
            {
                XmlSerializer oSerializable = new XmlSerializer(typeof(Playoff));

                using (TextWriter oWriter = new StreamWriter(sPlayoffFile))
                {
                    oSerializable.Serialize(oWriter, cPlayoff);

                    oWriter.Close();
                }
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message);
            }
        }

        /// <summary>
        /// Scans every Bubo*.xml file in the Circuits folder and renames each of the four name
        /// slots of every score independently. Every occurrence is renamed, unlike the one-per-game
        /// rule for season rankings.
        /// </summary>
        private bool UpdateCircuit(ModifiedPlayer mpPlayer, Circuit cCurrentCircuit)
        {
            bool bUpdateFormulas = false;

            string sCPath = Path.Combine(msPath, "Circuits");
            // The Circuits folder must exist, because Directory.GetFiles throws otherwise.
            string[] asCFiles = Directory.GetFiles(sCPath, "Bubo*.xml");

            foreach (string sCFile in asCFiles)
            {
                Circuit cCircuit = LoadCircuit(sCFile);
                if (cCircuit == null)
                {
                    continue;
                }
                
                if (cCurrentCircuit != null)
                {
                    // This is a reference comparison against a freshly loaded object.
                    if (cCurrentCircuit == cCircuit)
                    {
                        bUpdateFormulas = true;
                    }
                }

                bool bUpdate = false;

                foreach (var cCircuitGame in cCircuit.lCircuitGames)
                {
                    // Each slot pair is checked separately and there is no break, so a player
                    // found as both partner and opponent in one score is renamed in both places.
                    foreach(CircuitGameScore cGameScore in cCircuitGame.lCircuitGameScore)
                    {
                        if ((cGameScore.sLastName1 == mpPlayer.sOldLastName) && (cGameScore.sName1 == mpPlayer.sOldName))
                        {
                            cGameScore.sLastName1 = mpPlayer.sLastName;
                            cGameScore.sName1 = mpPlayer.sName;

                            bUpdate = true;
                        }
                        if ((cGameScore.sLastName2 == mpPlayer.sOldLastName) && (cGameScore.sName2 == mpPlayer.sOldName))
                        {
                            cGameScore.sLastName2 = mpPlayer.sLastName;
                            cGameScore.sName2 = mpPlayer.sName;

                            bUpdate = true;
                        }
                        if ((cGameScore.sOpponentLastName1 == mpPlayer.sOldLastName) && (cGameScore.sOpponentName1 == mpPlayer.sOldName))
                        {
                            cGameScore.sOpponentLastName1 = mpPlayer.sLastName;
                            cGameScore.sOpponentName1 = mpPlayer.sName;

                            bUpdate = true;
                        }
                        if ((cGameScore.sOpponentLastName2 == mpPlayer.sOldLastName) && (cGameScore.sOpponentName2 == mpPlayer.sOldName))
                        {
                            cGameScore.sOpponentLastName2 = mpPlayer.sLastName;
                            cGameScore.sOpponentName2 = mpPlayer.sName;

                            bUpdate = true;
                        }
                    }
                }

                // The file is saved once after all its games are processed, not once per change.
                if (bUpdate)
                {
                    SaveCircuit(sCFile, cCircuit);
                }
            }

            return bUpdateFormulas;
        }

        /// <summary>
        /// Returns null after showing the message when the circuit file cannot be read or parsed;
        /// UpdateCircuit then skips it.
        /// </summary>
        private Circuit LoadCircuit(string sCircuitFile)
        {
            Circuit cCircuit = null;

            try
            {
                XmlSerializer oSerializable = new XmlSerializer(typeof(Circuit));

                using (TextReader oReader = new StreamReader(sCircuitFile))
                {
                    cCircuit = (Circuit)oSerializable.Deserialize(oReader);

                    oReader.Close();
                }
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message);
            }

            return cCircuit;
        }

        /// <summary>
        /// Overwrites the circuit file with the edited object; errors are shown and not rethrown.
        /// </summary>
        private void SaveCircuit(string sCircuitFile, Circuit cCircuit)
        {
            try
            {
                XmlSerializer oSerializable = new XmlSerializer(typeof(Circuit));

                using (TextWriter oWriter = new StreamWriter(sCircuitFile))
                {
                    oSerializable.Serialize(oWriter, cCircuit);

                    oWriter.Close();
                }
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message);
            }
        }
    }
}
