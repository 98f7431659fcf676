/*
 * Builds the website's XML ranking files in a temp folder and collects the lists of prize winners.
 * Save(int) loads one season's GGA file, sorts its games into the four suit branches and tallies
 * how many were played. It then writes an overall ranking with an optional playoff and one section
 * per branch. Save(string) writes the same kind of file for a circuit. The Calculate overloads
 * fill mlPrizeWinners from ended seasons and circuits, and GetPrizeWinners hands that list out.
 * Files that are missing or will not parse give a false return, and parse failures also show a
 * message box.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Galviren.Properties;

namespace Galviren
{
    public class WebSiteRankingGenerator
    {
        /// <summary>
        /// Passed to each CalculateGGARanking; the circuit ranking does not use it.
        /// </summary>
        private Settings mcSettings;
        private Players mcPlayers;
        /// <summary>
        /// Filled by both Calculate overloads but cleared only by Calculate(int), so circuit
        /// results append to whatever is already in it.
        /// </summary>
        private List<PrizeWinners> mlPrizeWinners = new List<PrizeWinners>();
        private string msTempPath = string.Empty;
        private string msGGAFilesPath = string.Empty;
        /// <summary>
        /// Set by each Save just before writing and read back by GetFile; a Save that returns false
        /// early leaves the previous value.
        /// </summary>
        private string msRankingFilename = string.Empty;

        // ----------------------------------------------------------------------
        // WebSiteRankingGenerator
        // ----------------------------------------------------------------------
        public WebSiteRankingGenerator(Settings cSettings, Players cPlayers,
                string sTempPath, String sGGAFilesPath)
        {
            mcSettings = cSettings;
            mcPlayers = cPlayers;
            msTempPath = sTempPath;
            msGGAFilesPath = sGGAFilesPath;
        }

        // ----------------------------------------------------------------------
        // Save
        // ----------------------------------------------------------------------
        public bool Save(int iYear)
        {
            GGA cGGA = null;
            // The existence check comes before LoadGGA so that a missing season returns false
            // quietly, without the message box that LoadGGA shows on a read error.
            if (!File.Exists(fMain.GetGGAFilename(msGGAFilesPath, iYear)))
                return false;

            cGGA = LoadGGA(iYear);
            if (cGGA == null)
                return false;

            // One table per suit branch: the key is the game name and the value is "True" or
            // "False" for whether the game has at least one ranking entry. Games and Playoff read
            // these strings back with Convert.ToBoolean. A game name repeated within one branch
            // would make Hashtable.Add throw.
            Hashtable htKingOfClubs = new Hashtable();
            Hashtable htKingOfDiamonds = new Hashtable();
            Hashtable htKingOfHearts = new Hashtable();
            Hashtable htKingOfSpades = new Hashtable();

            // Per-branch count of played games, kept alongside the tables so that the season-wide
            // total needs no second pass.
            int iKingOfClubs = 0;
            int iKingOfDiamonds = 0;
            int iKingOfHearts = 0;
            int iKingOfSpades = 0;
            // A game whose sBranch matches none of the four branch resources lands in no table, so
            // it counts toward neither the total nor the played games.
            foreach (GGAGame cGGAGame in cGGA.lGGAGames)
            {
                if (cGGAGame.sBranch == Resources.KoH)
                {
                    htKingOfHearts.Add(cGGAGame.sName.ToString(),
                            (cGGAGame.lGGAGameRankings.Count > 0).ToString());

                    if (cGGAGame.lGGAGameRankings.Count > 0)
                        iKingOfHearts++;
                }
                else if (cGGAGame.sBranch == Resources.KoD)
                {
                    htKingOfDiamonds.Add(cGGAGame.sName.ToString(),
                            (cGGAGame.lGGAGameRankings.Count > 0).ToString());

                    if (cGGAGame.lGGAGameRankings.Count > 0)
                        iKingOfDiamonds++;
                }
                else if (cGGAGame.sBranch == Resources.KoC)
                {
                    htKingOfClubs.Add(cGGAGame.sName.ToString(),
                            (cGGAGame.lGGAGameRankings.Count > 0).ToString());

                    if (cGGAGame.lGGAGameRankings.Count > 0)
                        iKingOfClubs++;
                }
                else if (cGGAGame.sBranch == Resources.KoS)
                {
                    htKingOfSpades.Add(cGGAGame.sName.ToString(),
                            (cGGAGame.lGGAGameRankings.Count > 0).ToString());

                    if (cGGAGame.lGGAGameRankings.Count > 0)
                        iKingOfSpades++;
                }
            }

            // Overall ranking for the whole season; each branch section builds its own ranking
            // later in Branches.
            CalculateGGARanking cGGARanking = new CalculateGGARanking(mcSettings,
                    mcPlayers, cGGA, RankingType.GGA, false);

            // The playoff is loaded only when its file exists; otherwise GetScores receives null.
            Playoff cPlayoff = null;
            if (File.Exists(fMain.GetPlayoffFilename(msGGAFilesPath, cGGA.iYear,
                    RankingType.GGA)))
                cPlayoff = LoadPlayoff(cGGA.iYear, RankingType.GGA);

            List<GGARankingPlayer> lPlayers = cGGARanking.GetScores(RankingType.GGA, cPlayoff);

            // The season label defaults to the year before iYear, and a nonzero iStartYear
            // overrides it. With iYear 100 and iStartYear 0 the label is "0099-0100"; with
            // iStartYear 97 it is "0097-0100". The 0000 format pads each year to four digits.
            string sStart = (cGGA.iYear - 1).ToString("0000");
            if (cGGA.iStartYear != 0)
                sStart = (cGGA.iStartYear).ToString("0000");

            msRankingFilename = Path.Combine(msTempPath, "GGA." + sStart + "-"
                    + cGGA.iYear.ToString("0000") + ".xml");
            // Clearing the attributes first removes a read-only flag that would make File.Delete
            // fail, so the writer below can create the file fresh.
            if (File.Exists(msRankingFilename))
            {
                File.SetAttributes(msRankingFilename, FileAttributes.Normal);
                File.Delete(msRankingFilename);
            }

            // Total games is the number of entries across the four tables. Played games is the
            // number of those entries with at least one ranking.
            int iTotalGames = htKingOfHearts.Count + htKingOfDiamonds.Count +
                    htKingOfClubs.Count + htKingOfSpades.Count;
            int iTotalPlayedGames = iKingOfHearts + iKingOfDiamonds + iKingOfClubs + iKingOfSpades;

            string sDescription = string.Empty;
            // Chooses the description text. With 10 games: 10 played gives AllPlayedGames, or
            // AllPlayedGamesPlayoff while the status is the playoff status; 0 played gives
            // NotPlayedGames; 1 gives PlayedGamesOne; 4 gives PlayedGames with 4 and 10. With no
            // games the description stays empty.
            if (iTotalGames > 0)
            {
                if (iTotalPlayedGames == iTotalGames)
                {
                    if (cGGA.sStatus == Resources.StatusPlayoff)
                        sDescription = string.Format(Resources.AllPlayedGamesPlayoff, iTotalGames);
                    else
                        sDescription = string.Format(Resources.AllPlayedGames, iTotalGames);
                }
                else if (iTotalPlayedGames == 0)
                    sDescription = string.Format(Resources.NotPlayedGames, iTotalGames);
                else if (iTotalPlayedGames == 1)
                    sDescription = string.Format(Resources.PlayedGamesOne, iTotalGames);
                else
                    sDescription = string.Format(Resources.PlayedGames, iTotalPlayedGames, iTotalGames);
            }

            using XmlTextWriter XmlWriter = new XmlTextWriter(msRankingFilename, System.Text.Encoding.Default);
            XmlWriter.Formatting = Formatting.Indented;
            XmlWriter.Indentation = 4;
            XmlWriter.WriteStartDocument();
            XmlWriter.WriteStartElement("Rankings");

            // The Rankings root holds one GGA element followed by the four branch elements, in the
            // order Hearts, Diamonds, Clubs, Spades.
            XmlWriter.WriteStartElement(GetBranch(RankingType.GGA));
            // When the season has notes, they come first and are joined to the computed
            // description with " - ".
            if (string.IsNullOrEmpty(cGGA.sNotes))
                XmlWriter.WriteAttributeString("Description", sDescription);
            else
                XmlWriter.WriteAttributeString("Description", cGGA.sNotes + " - " + sDescription);

            XmlWriter.WriteAttributeString("Status", cGGA.sStatus.ToString());
            XmlWriter.WriteAttributeString("Year", sStart + "-" + cGGA.iYear.ToString("0000"));

            XmlWriter.WriteStartElement("RegularSeason");
            // Iterates GetScoreCount entries of the list from GetScores; each Player element
            // carries Total, GGA Score and Ranking, with Notes only when present.
            for (int i = 0; i < cGGARanking.GetScoreCount(); ++i)
            {
                XmlWriter.WriteStartElement("Player");
                if (!string.IsNullOrEmpty(lPlayers[i].sNotes))
                    XmlWriter.WriteAttributeString("Notes", lPlayers[i].sNotes);

                XmlWriter.WriteAttributeString("Total", lPlayers[i].dTotalScore.ToString());
                XmlWriter.WriteAttributeString("Score", lPlayers[i].dGGAScore.ToString());
                XmlWriter.WriteAttributeString("Ranking", lPlayers[i].iRanking.ToString());
                // The element text is last name, a space, then name, the same order GetPlayer
                // uses.
                XmlWriter.WriteString(lPlayers[i].sLastName + " " + lPlayers[i].sName);
                XmlWriter.WriteEndElement();
            }
            // Closes RegularSeason so that Playoff can add its element as a sibling inside the GGA
            // element, which closes right after.
            XmlWriter.WriteEndElement();
            Playoff(XmlWriter, cGGA, RankingType.GGA);
            XmlWriter.WriteEndElement();

            // Each branch gets its own table, and the table's played-game tallies become that
            // branch's Games description.
            Branches(XmlWriter, cGGA, RankingType.KingOfHearts, htKingOfHearts);
            Branches(XmlWriter, cGGA, RankingType.KingOfDiamonds, htKingOfDiamonds);
            Branches(XmlWriter, cGGA, RankingType.KingOfClubs, htKingOfClubs);
            Branches(XmlWriter, cGGA, RankingType.KingOfSpades, htKingOfSpades);

            XmlWriter.WriteEndElement();
            XmlWriter.WriteEndDocument();
            // Closing here flushes the indented document to disk before true is returned and
            // GetFile can hand out the path.
            XmlWriter.Close();
            return true;
        }

        // -------------------------------------------------------------------------
        // Save
        // -------------------------------------------------------------------------
        public bool Save(string sCircuitFilename)
        {
            Circuit cCircuit = null;
            // Same order as the GGA Save: the existence check, then a load that returns null after
            // a message box on a parse error.
            if (!File.Exists(sCircuitFilename))
                return false;

            cCircuit = LoadCircuit(sCircuitFilename);
            if (cCircuit == null)
                return false;

            // Built from the circuit filename; supplies the display name and the optional suffix
            // used in the output filename and the Notes attribute.
            CircuitData cCircuitData = new CircuitData(sCircuitFilename);

            // A game counts as played when it has at least one score entry; the total is every
            // game in the circuit.
            int iTotalGames = cCircuit.lCircuitGames.Count;
            int iTotalPlayedGames = 0;
            foreach (CircuitGame cCircuitGame in cCircuit.lCircuitGames)
            {
                if (cCircuitGame.lCircuitGameScore.Count > 0)
                    iTotalPlayedGames++;
            }

            CalculateCircuitRanking cCircuitRanking = new CalculateCircuitRanking(
                mcPlayers, cCircuit);
            List<CircuitRankingPlayer> lPlayers = cCircuitRanking.CalculateScore(false);

            CircuitRankingPlayer cPlayer = null;

            // A suffix is appended after a space. A name "North" with suffix "B" gives a file
            // named "Circuit.North B.<start>-<year>.xml".
            string sName = cCircuitData.GetName();
            if (!String.IsNullOrEmpty(cCircuitData.GetSuffix()))
                sName = sName + " " + cCircuitData.GetSuffix();

            string sStart = (cCircuit.iYear - 1).ToString("0000");
            if (cCircuit.iStartYear != 0)
                sStart = (cCircuit.iStartYear).ToString("0000");

            msRankingFilename = Path.Combine(msTempPath, "Circuit." + sName + "." + sStart
                    + "-" + cCircuit.iYear.ToString("0000") + ".xml");
            if (File.Exists(msRankingFilename))
            {
                File.SetAttributes(msRankingFilename, FileAttributes.Normal);
                File.Delete(msRankingFilename);
            }

            // Same choice as the GGA description, but with the Matches texts and no playoff
            // variant; with no games it stays empty.
            string sDescription = string.Empty;
            if (iTotalGames > 0)
            {
                if (iTotalPlayedGames == iTotalGames)
                    sDescription = string.Format(Resources.AllPlayedMatches, iTotalGames);
                else if (iTotalPlayedGames == 0)
                    sDescription = string.Format(Resources.NotPlayedMatches, iTotalGames);
                else if (iTotalPlayedGames == 1)
                    sDescription = string.Format(Resources.PlayedMatchesOne, iTotalGames);
                else
                    sDescription = string.Format(Resources.PlayedMatches, iTotalPlayedGames, iTotalGames);
            }

            using XmlTextWriter XmlWriter = new XmlTextWriter(msRankingFilename, System.Text.Encoding.Default);
            XmlWriter.Formatting = Formatting.Indented;
            XmlWriter.Indentation = 4;
            XmlWriter.WriteStartDocument();
            XmlWriter.WriteStartElement("Rankings");

            // The booleans are written with bool.ToString, so the attributes read "True" or
            // "False".
            XmlWriter.WriteAttributeString("TwoParts", cCircuit.bTwoParts.ToString());
            XmlWriter.WriteAttributeString("TwoPartsWinner", cCircuit.bTwoPartsWinner.ToString());
            XmlWriter.WriteAttributeString("MultipleGames", cCircuit.bMultipleGames.ToString());
            XmlWriter.WriteAttributeString("Pairs", cCircuit.bAtPairs.ToString());

            // Notes always starts with the circuit name; a circuit description follows in square
            // brackets when present.
            if (string.IsNullOrEmpty(cCircuit.sDescription))
                XmlWriter.WriteAttributeString("Notes", cCircuitData.GetName());
            else
                XmlWriter.WriteAttributeString("Notes", cCircuitData.GetName() + " [" + cCircuit.sDescription + "]");

            XmlWriter.WriteAttributeString("Description", sDescription);

            XmlWriter.WriteAttributeString("Status", cCircuit.sStatus.ToString());
            XmlWriter.WriteAttributeString("Year", sStart + "-" + cCircuit.iYear.ToString("0000"));

            // The list of game names is written only for circuits with multiple games; otherwise
            // the root holds Player elements directly.
            if (cCircuit.bMultipleGames)
            {
                XmlWriter.WriteStartElement("Games");
                foreach (CircuitGame cGame in cCircuit.lCircuitGames)
                {
                    XmlWriter.WriteStartElement("Game");
                    XmlWriter.WriteString(cGame.sName);
                    XmlWriter.WriteEndElement();
                }
                XmlWriter.WriteEndElement();
            }

            // Unlike the GGA sections, this loop covers every entry that CalculateScore returned.
            for (int i = 0; i < lPlayers.Count; ++i)
            {
                cPlayer = lPlayers[i];

                XmlWriter.WriteStartElement("Player");
                if (!string.IsNullOrEmpty(cPlayer.sNotes))
                    XmlWriter.WriteAttributeString("Notes", cPlayer.sNotes.Trim());

                // The three format sections cover positive, negative and zero values. 12.5 gives
                // "12.5", 0.5 gives "0.5" and zero gives "0". A negative average uses the plain
                // "0" section, so it has no minus sign and no decimals. The width of 3 pads short
                // results with spaces, which Trim removes.
                XmlWriter.WriteAttributeString("Average", string.Format("{0,3:###0.##;0;0}",
                        cPlayer.dAverage).Trim());

                // SubScore keeps its sign, so -3.25 gives "-3.25". Because the pattern has no 0
                // before the point, 0.5 gives ".5"; zero gives "0".
                if (cCircuit.bAlsoSubScores)
                    XmlWriter.WriteAttributeString("SubScore", string.Format("{0,3:####.##;-####.##;0}",
                            cPlayer.dSubScore).Trim());

                // The same rules apply as for SubScore but with no minus sign, so a negative score
                // is written as "0"; 0.5 gives ".5".
                XmlWriter.WriteAttributeString("Score", string.Format("{0,3:###.##;0;0}",
                        cPlayer.dScore).Trim());
                XmlWriter.WriteAttributeString("Ranking", cPlayer.iRanking.ToString().Trim());

                // Pairs show both players joined with " & "; singles show the first player's last
                // name, then name.
                if (cCircuit.bAtPairs)
                    XmlWriter.WriteString(cPlayer.sPlayer1.Trim() + " & " + cPlayer.sPlayer2.Trim());
                else
                    XmlWriter.WriteString(cPlayer.sLastName1.Trim() + " " + cPlayer.sName1.Trim());

                XmlWriter.WriteEndElement();
            }
            XmlWriter.WriteEndElement();
            XmlWriter.WriteEndDocument();
            XmlWriter.Close();
            return true;
        }

        // ----------------------------------------------------------------------
        // GetFile
        // ----------------------------------------------------------------------
        public string GetFile()
        {
            // Path of the last file a Save wrote; empty until a Save gets as far as choosing the
            // name.
            return msRankingFilename;
        }

        // ----------------------------------------------------------------------
        // Games
        // ----------------------------------------------------------------------
        private void Games(XmlTextWriter XmlWriter, Hashtable ht, RankingType rt)
        {
            // The enumerator is walked twice, once to count played games and once after Reset to
            // write them, so both passes see the same entries.
            IDictionaryEnumerator de = null;
            int i = 0;

            XmlWriter.WriteStartElement("Games");

            de = ht.GetEnumerator();
            while (de.MoveNext())
            {
                // Values are the "True"/"False" strings stored by Save, so Convert.ToBoolean turns
                // them back into flags.
                if (Convert.ToBoolean(de.Value))
                    i++;
            }

            // The same four-way description choice as the season level, scoped to one branch; an
            // empty branch gets no Description attribute.
            if (ht.Count > 0)
            {
                if (i == ht.Count)
                    XmlWriter.WriteAttributeString("Description",
                            string.Format(Resources.AllPlayedGames, ht.Count));
                else if (i == 0)
                    XmlWriter.WriteAttributeString("Description",
                            string.Format(Resources.NotPlayedGames, ht.Count));
                else if (i == 1)
                    XmlWriter.WriteAttributeString("Description",
                            string.Format(Resources.PlayedGamesOne, ht.Count));
                else
                    XmlWriter.WriteAttributeString("Description",
                            string.Format(Resources.PlayedGames, i, ht.Count));
            }

            de.Reset();
            // Hashtable enumeration does not follow insertion order, so the Game elements need not
            // match the order of games in the GGA file.
            while (de.MoveNext())
            {
                XmlWriter.WriteStartElement("Game");
                // Only played games get a Played attribute, and its value is the stored "True";
                // unplayed games have no attribute at all.
                if (Convert.ToBoolean(de.Value))
                {
                    i++;
                    XmlWriter.WriteAttributeString("Played", de.Value.ToString());
                }
                XmlWriter.WriteString(de.Key.ToString());
                XmlWriter.WriteEndElement();
            }
            XmlWriter.WriteEndElement();
        }

        // ----------------------------------------------------------------------
        // Branches
        // ----------------------------------------------------------------------
        private void Branches(XmlTextWriter XmlWriter, GGA cGGA, RankingType rtRankingType,
                Hashtable htBranch)
        {
            // A fresh ranking for this branch type; GetScores receives no playoff, and any branch
            // playoff is written separately by Playoff.
            CalculateGGARanking cGGARanking = new CalculateGGARanking(mcSettings,
                    mcPlayers, cGGA, rtRankingType, false);

            List<GGARankingPlayer> lPlayers = cGGARanking.GetScores(rtRankingType, null);

            // The element name comes from GetBranch. Inside RegularSeason the Games summary is
            // written before the Player elements.
            XmlWriter.WriteStartElement(GetBranch(rtRankingType));

            XmlWriter.WriteStartElement("RegularSeason");
            Games(XmlWriter, htBranch, rtRankingType);

            for (int i = 0; i < cGGARanking.GetScoreCount(); ++i)
            {
                XmlWriter.WriteStartElement("Player");
                if (!string.IsNullOrEmpty(lPlayers[i].sNotes))
                    XmlWriter.WriteAttributeString("Notes", lPlayers[i].sNotes);

                // Branch sections publish dBranchScore and no Total attribute, unlike the overall
                // GGA section.
                XmlWriter.WriteAttributeString("Score", lPlayers[i].dBranchScore.ToString());
                XmlWriter.WriteAttributeString("Ranking", lPlayers[i].iRanking.ToString());
                XmlWriter.WriteString(lPlayers[i].sLastName + " " + lPlayers[i].sName);
                XmlWriter.WriteEndElement();
            }
            XmlWriter.WriteEndElement();
            // Closes RegularSeason first, so the Playoff element, when there is one, is a sibling
            // of it inside the branch element.
            Playoff(XmlWriter, cGGA, rtRankingType);
            XmlWriter.WriteEndElement();
        }

        // ----------------------------------------------------------------------
        // Playoff
        // ----------------------------------------------------------------------
        private void Playoff(XmlTextWriter XmlWriter, GGA cGGA, RankingType rtRankingType)
        {
            int iNumOfPlayers = 0;
            // Picks the playoff player count configured for this ranking type; a type outside
            // these five leaves it at 0.
            switch (rtRankingType)
            {
                case RankingType.GGA:
                    iNumOfPlayers = cGGA.iStatusPlayoffPlayers;
                    break;

                case RankingType.KingOfHearts:
                    iNumOfPlayers = cGGA.iKingOfHeartsPlayoffPlayers;
                    break;

                case RankingType.KingOfDiamonds:
                    iNumOfPlayers = cGGA.iKingOfDiamondsPlayoffPlayers;
                    break;

                case RankingType.KingOfClubs:
                    iNumOfPlayers = cGGA.iKingOfClubsPlayoffPlayers;
                    break;

                case RankingType.KingOfSpades:
                    iNumOfPlayers = cGGA.iKingOfSpadesPlayoffPlayers;
                    break;
            }

            // A playoff needs at least two players, so a count of 0 or 1 writes nothing.
            if (iNumOfPlayers <= 1)
                return;

            Playoff cPlayoff = null;

            string sPlayoffFilename = fMain.GetPlayoffFilename(msGGAFilesPath, cGGA.iYear, rtRankingType);
            // Missing playoff files and unreadable ones both skip the section silently for the
            // caller; the unreadable case also shows LoadPlayoff's message box.
            if (!File.Exists(sPlayoffFilename))
                return;

            cPlayoff = LoadPlayoff(cGGA.iYear, rtRankingType);
            if (cPlayoff == null)
                return;

            // This overload takes the playoff, so the scores come from the playoff games, which
            // are then written with dTotalScore.
            CalculateGGARanking cGGARanking = new CalculateGGARanking(mcSettings,
                    mcPlayers, cGGA, cPlayoff, rtRankingType, false);

            List<GGARankingPlayer> lPlayers = cGGARanking.GetScores(rtRankingType, null);

            Hashtable ht = new Hashtable();

            int i = 0;
            string sDescription = string.Empty;

            foreach (GGAGame cGame in cPlayoff.lPlayoffGames)
            {
                // Tallies playoff games with the same "True"/"False" scheme as the season tables,
                // purely to build the description.
                ht.Add(cGame.sName.ToString(), (cGame.lGGAGameRankings.Count > 0).ToString());

                if (cGame.lGGAGameRankings.Count > 0)
                    i++;
            }

            // With no playoff games the description stays empty, but the attribute is still
            // written.
            if (ht.Count > 0)
            {
                if (i == ht.Count)
                    sDescription = string.Format(Resources.AllPlayedGames, ht.Count);
                else if (i == 0)
                    sDescription = string.Format(Resources.NotPlayedGames, ht.Count);
                else if (i == 1)
                    sDescription = string.Format(Resources.PlayedGamesOne, ht.Count);
                else
                    sDescription = string.Format(Resources.PlayedGames, i, ht.Count);
            }

            XmlWriter.WriteStartElement("Playoff");
            XmlWriter.WriteAttributeString("Description", sDescription);

            for (i = 0; i < cGGARanking.GetScoreCount(); ++i)
            {
                XmlWriter.WriteStartElement("Player");
                if (!string.IsNullOrEmpty(lPlayers[i].sNotes))
                    XmlWriter.WriteAttributeString("Notes", lPlayers[i].sNotes);

                XmlWriter.WriteAttributeString("Score", lPlayers[i].dTotalScore.ToString());
                XmlWriter.WriteAttributeString("Ranking", lPlayers[i].iRanking.ToString());
                XmlWriter.WriteString(lPlayers[i].sLastName + " " + lPlayers[i].sName);
                XmlWriter.WriteEndElement();
            }
            XmlWriter.WriteEndElement();
        }

        // ----------------------------------------------------------------------
        // GetBranch
        // ----------------------------------------------------------------------
        private string GetBranch(RankingType rtRankingType)
        {
            // Maps a ranking type to its XML element name; RankingType.GGA and any type not listed
            // fall back to "GGA".
            switch (rtRankingType)
            {
                case RankingType.KingOfHearts:
                    return "KingOfHearts";

                case RankingType.KingOfDiamonds:
                    return "KingOfDiamonds";

                case RankingType.KingOfClubs:
                    return "KingOfClubs";

                case RankingType.KingOfSpades:
                    return "KingOfSpades";

                default:
                    return "GGA";
            }
        }

        // ----------------------------------------------------------------------
        // LoadGGA
        // ----------------------------------------------------------------------
        private GGA LoadGGA(int iYear)
        {
            // Returns null when the file cannot be opened or parsed, after showing the exception
            // message; callers check for null.
            string sGGAFilename = fMain.GetGGAFilename(msGGAFilesPath, iYear);
            GGA cGGA = null;

            try
            {
                XmlSerializer cSerializer = new XmlSerializer(typeof(GGA));

                using (TextReader cReader = new StreamReader(sGGAFilename))
                {
                    cGGA = (GGA)cSerializer.Deserialize(cReader);
                    cReader.Close();
                }
            }
            catch (Exception cEx)
            {
                MessageBox.Show(cEx.Message);
            }

            return cGGA;
        }

        // ----------------------------------------------------------------------
        // LoadPlayoff
        // ----------------------------------------------------------------------
        private Playoff LoadPlayoff(int iYear, RankingType rtRankingType)
        {
            // Same contract as LoadGGA: null after a message box on failure. Each ranking type has
            // its own playoff file name.
            string sPlayoffFilename = fMain.GetPlayoffFilename(msGGAFilesPath, iYear, rtRankingType);
            Playoff cPlayoff = null;

            try
            {
                XmlSerializer cSerializer = new XmlSerializer(typeof(Playoff));
                using (TextReader cReader = new StreamReader(sPlayoffFilename))
                {
                    cPlayoff = (Playoff)cSerializer.Deserialize(cReader);
                    cReader.Close();
                }
            }
            catch (Exception cEx)
            {
                MessageBox.Show(cEx.Message);
            }

            return cPlayoff;
        }

        // ----------------------------------------------------------------------
        // LoadCircuit
        // ----------------------------------------------------------------------
        private Circuit LoadCircuit(string sCircuitFile)
        {
            // Same contract as LoadGCircuit's siblings: null after a message box when the circuit
            // file cannot be read.
            Circuit cCircuit = null;

            try
            {
                XmlSerializer cSerializer = new XmlSerializer(typeof(Circuit));

                using (TextReader cReader = new StreamReader(sCircuitFile))
                {
                    cCircuit = (Circuit)cSerializer.Deserialize(cReader);
                    cReader.Close();
                }
            }
            catch (Exception cEx)
            {
                MessageBox.Show(cEx.Message);
            }

            return cCircuit;
        }

        // ----------------------------------------------------------------------
        // Calculate
        // -----------------------------------------------------------------------
        public bool Calculate(int iYear)
        {
            // The list is cleared before any check, so a call that returns false still leaves it
            // empty.
            mlPrizeWinners.Clear();

            GGA cGGA = null;
            if (!File.Exists(fMain.GetGGAFilename(msGGAFilesPath, iYear)))
                return false;

            cGGA = LoadGGA(iYear);
            if (cGGA == null)
                return false;

            // Prize winners are collected only for a season whose status is the ended status; any
            // other status returns false with the list empty.
            if (cGGA.sStatus != Resources.StatusEnded)
                return false;

            int i = 0;
            foreach (GGAGame cGGAGame in cGGA.lGGAGames)
            {
                foreach (GGAGameRanking cGGAGameRanking in cGGAGame.lGGAGameRankings)
                {
                    // Any ranking that parses below 4 qualifies, which covers 1 to 3 and also 0 or
                    // negative values. Non-numeric rankings, such as blank ones, are skipped.
                    if ((int.TryParse(cGGAGameRanking.sRanking, out i)) && (i < 4))
                    {
                        PrizeWinners cPrizeWinner = new PrizeWinners();
                        cPrizeWinner.sGame = cGGAGame.sName;
                        cPrizeWinner.sPlayer = GetPlayer(cGGAGameRanking.sLastName, cGGAGameRanking.sName);
                        cPrizeWinner.iRanking = i;

                        mlPrizeWinners.Add(cPrizeWinner);
                    }
                }
            }

            // For the overall ranking and then each branch, in the order GGA, Hearts, Diamonds,
            // Clubs, Spades, the regular ranking is scanned first. A second scan uses the playoff
            // when its file loads, and both scans append to the same list.
            CalculateGGAWinners(cGGA, null, RankingType.GGA);
            Playoff cPlayoff = null;
            if (File.Exists(fMain.GetPlayoffFilename(msGGAFilesPath, cGGA.iYear, RankingType.GGA)))
            {
                cPlayoff = LoadPlayoff(cGGA.iYear, RankingType.GGA);
                if (cPlayoff != null)
                {
                    CalculateGGAWinners(cGGA, cPlayoff, RankingType.GGA);
                }
            }

            string sPlayoffFilename = fMain.GetPlayoffFilename(msGGAFilesPath, cGGA.iYear,
                    RankingType.KingOfHearts);

            CalculateGGAWinners(cGGA, null, RankingType.KingOfHearts);
            if (File.Exists(sPlayoffFilename))
            {
                cPlayoff = LoadPlayoff(cGGA.iYear, RankingType.KingOfHearts);
                if (cPlayoff != null)
                {
                    CalculateGGAWinners(cGGA, cPlayoff, RankingType.KingOfHearts);
                }
            }

            sPlayoffFilename = fMain.GetPlayoffFilename(msGGAFilesPath, cGGA.iYear,
                    RankingType.KingOfDiamonds);

            CalculateGGAWinners(cGGA, null, RankingType.KingOfDiamonds);
            if (File.Exists(sPlayoffFilename))
            {
                cPlayoff = LoadPlayoff(cGGA.iYear, RankingType.KingOfDiamonds);
                if (cPlayoff != null)
                {
                    CalculateGGAWinners(cGGA, cPlayoff, RankingType.KingOfDiamonds);
                }
            }

            sPlayoffFilename = fMain.GetPlayoffFilename(msGGAFilesPath, cGGA.iYear,
                    RankingType.KingOfClubs);

            CalculateGGAWinners(cGGA, null, RankingType.KingOfClubs);
            if (File.Exists(sPlayoffFilename))
            {
                cPlayoff = LoadPlayoff(cGGA.iYear, RankingType.KingOfClubs);
                if (cPlayoff != null)
                {
                    CalculateGGAWinners(cGGA, cPlayoff, RankingType.KingOfClubs);
                }
            }

            sPlayoffFilename = fMain.GetPlayoffFilename(msGGAFilesPath, cGGA.iYear,
                    RankingType.KingOfSpades);

            CalculateGGAWinners(cGGA, null, RankingType.KingOfSpades);
            if (File.Exists(sPlayoffFilename))
            {
                cPlayoff = LoadPlayoff(cGGA.iYear, RankingType.KingOfSpades);
                if (cPlayoff != null)
                {
                    CalculateGGAWinners(cGGA, cPlayoff, RankingType.KingOfSpades);
                }
            }

            return true;
        }

        // ----------------------------------------------------------------------
        // CalculateGGAWinners
        // ----------------------------------------------------------------------
        private void CalculateGGAWinners(GGA cGGA, Playoff cPlayoff, RankingType rtRankingType)
        {
            CalculateGGARanking cGGARanking = null;
            // Chooses the ranking source. Without a playoff it is the regular ranking for the
            // type; with one it is the playoff ranking, built the same way Playoff builds it.
            if (cPlayoff == null)
                cGGARanking = new CalculateGGARanking(mcSettings, mcPlayers, cGGA,
                        rtRankingType, false);
            else
                cGGARanking = new CalculateGGARanking(mcSettings, mcPlayers, cGGA, cPlayoff,
                        rtRankingType, false);

            List<GGARankingPlayer> lPlayers = cGGARanking.GetScores(rtRankingType, null);

            // Titles are read from each player's sNotes by substring match. A player whose notes
            // hold several title texts gets one entry per match, and one whose notes hold none
            // gets nothing.
            for (int i = 0; i < cGGARanking.GetScoreCount(); ++i)
            {
                if (lPlayers[i].sNotes.Contains(Resources.KingOfHearts))
                {
                    PrizeWinners cPrizeWinner = new PrizeWinners();
                    // Title entries carry a leading space in sGame and no iRanking. Suit titles
                    // set bBranchWinner, and the two GGA titles set bGGAWinner instead.
                    cPrizeWinner.sGame = " " + Resources.KingOfHearts;
                    cPrizeWinner.sPlayer = GetPlayer(lPlayers[i].sLastName, lPlayers[i].sName);
                    cPrizeWinner.bBranchWinner = true;
                    mlPrizeWinners.Add(cPrizeWinner);
                }

                if (lPlayers[i].sNotes.Contains(Resources.QueenOfHearts))
                {
                    PrizeWinners cPrizeWinner = new PrizeWinners();
                    cPrizeWinner.sGame = " " + Resources.QueenOfHearts;
                    cPrizeWinner.sPlayer = GetPlayer(lPlayers[i].sLastName, lPlayers[i].sName);
                    cPrizeWinner.bBranchWinner = true;
                    mlPrizeWinners.Add(cPrizeWinner);
                }

                if (lPlayers[i].sNotes.Contains(Resources.KingOfDiamonds))
                {
                    PrizeWinners cPrizeWinner = new PrizeWinners();
                    cPrizeWinner.sGame = " " + Resources.KingOfDiamonds;
                    cPrizeWinner.sPlayer = GetPlayer(lPlayers[i].sLastName, lPlayers[i].sName);
                    cPrizeWinner.bBranchWinner = true;
                    mlPrizeWinners.Add(cPrizeWinner);
                }

                if (lPlayers[i].sNotes.Contains(Resources.QueenOfDiamonds))
                {
                    PrizeWinners cPrizeWinner = new PrizeWinners();
                    cPrizeWinner.sGame = " " + Resources.QueenOfDiamonds;
                    cPrizeWinner.sPlayer = GetPlayer(lPlayers[i].sLastName, lPlayers[i].sName);
                    cPrizeWinner.bBranchWinner = true;
                    mlPrizeWinners.Add(cPrizeWinner);
                }

                if (lPlayers[i].sNotes.Contains(Resources.KingOfClubs))
                {
                    PrizeWinners cPrizeWinner = new PrizeWinners();
                    cPrizeWinner.sGame = " " + Resources.KingOfClubs;
                    cPrizeWinner.sPlayer = GetPlayer(lPlayers[i].sLastName, lPlayers[i].sName);
                    cPrizeWinner.bBranchWinner = true;
                    mlPrizeWinners.Add(cPrizeWinner);
                }

                if (lPlayers[i].sNotes.Contains(Resources.QueenOfClubs))
                {
                    PrizeWinners cPrizeWinner = new PrizeWinners();
                    cPrizeWinner.sGame = " " + Resources.QueenOfClubs;
                    cPrizeWinner.sPlayer = GetPlayer(lPlayers[i].sLastName, lPlayers[i].sName);
                    cPrizeWinner.bBranchWinner = true;
                    mlPrizeWinners.Add(cPrizeWinner);
                }

                if (lPlayers[i].sNotes.Contains(Resources.KingOfSpades))
                {
                    PrizeWinners cPrizeWinner = new PrizeWinners();
                    cPrizeWinner.sGame = " " + Resources.KingOfSpades;
                    cPrizeWinner.sPlayer = GetPlayer(lPlayers[i].sLastName, lPlayers[i].sName);
                    cPrizeWinner.bBranchWinner = true;
                    mlPrizeWinners.Add(cPrizeWinner);
                }

                if (lPlayers[i].sNotes.Contains(Resources.QueenOfSpades))
                {
                    PrizeWinners cPrizeWinner = new PrizeWinners();
                    cPrizeWinner.sGame = " " + Resources.QueenOfSpades;
                    cPrizeWinner.sPlayer = GetPlayer(lPlayers[i].sLastName, lPlayers[i].sName);
                    cPrizeWinner.bBranchWinner = true;
                    mlPrizeWinners.Add(cPrizeWinner);
                }

                if (lPlayers[i].sNotes.Contains(Resources.GGA))
                {
                    PrizeWinners cPrizeWinner = new PrizeWinners();
                    cPrizeWinner.sGame = " " + Resources.GGA;
                    cPrizeWinner.sPlayer = GetPlayer(lPlayers[i].sLastName, lPlayers[i].sName);
                    cPrizeWinner.bGGAWinner = true;
                    mlPrizeWinners.Add(cPrizeWinner);
                }

                if (lPlayers[i].sNotes.Contains(Resources.GGAFemale))
                {
                    PrizeWinners cPrizeWinner = new PrizeWinners();
                    cPrizeWinner.sGame = " " + Resources.GGAFemale;
                    cPrizeWinner.sPlayer = GetPlayer(lPlayers[i].sLastName, lPlayers[i].sName);
                    cPrizeWinner.bGGAWinner = true;
                    mlPrizeWinners.Add(cPrizeWinner);
                }
            }
        }

        // ----------------------------------------------------------------------
        // Calculate
        // ----------------------------------------------------------------------
        public bool Calculate(string sCircuitFilename)
        {
            Circuit cCircuit = null;
            if (!File.Exists(sCircuitFilename))
                return false;

            cCircuit = LoadCircuit(sCircuitFilename);
            if (cCircuit == null)
                return false;

            // Only ended circuits count. A two-part circuit also needs bTwoPartsWinner, otherwise
            // it yields no winners and returns false.
            if (cCircuit.sStatus != Resources.StatusEnded)
                return false;

            if ((cCircuit.bTwoParts == true) && (cCircuit.bTwoPartsWinner == false))
                return false;

            // Both extensions are removed, then the first five characters are dropped and the
            // remaining dots become spaces. "Abcd.North.Cup.v.xml" becomes "Abcd.North.Cup", then
            // "North.Cup", then "North Cup". A name shorter than five characters after stripping
            // makes Substring throw.
            string sGameName = Path.GetFileNameWithoutExtension(
                    Path.GetFileNameWithoutExtension(sCircuitFilename)).Substring(5).Replace(".", " ");

            CircuitData cCircuitData = new CircuitData(sCircuitFilename);

            CalculateCircuitRanking cCircuitRanking = new CalculateCircuitRanking(
                mcPlayers, cCircuit);
            List<CircuitRankingPlayer> lPlayers = cCircuitRanking.CalculateScore(false);

            CircuitRankingPlayer cPlayer = null;

            int iRanking = 0;
            // Takes at most the first three entries of the calculated list. The ranking is list
            // position plus one, not cPlayer.iRanking, so players tied in the list still get 1, 2
            // and 3.
            for (int i = 0; (i < lPlayers.Count) && (i < 3); ++i)
            {
                cPlayer = lPlayers[i];

                PrizeWinners cPrizeWinner = new PrizeWinners();
                iRanking = i + 1;
                cPrizeWinner.sGame = sGameName;
                cPrizeWinner.sPlayer = GetPlayer(cPlayer.sLastName1, cPlayer.sName1);
                cPrizeWinner.iRanking = iRanking;
                cPrizeWinner.bGGA = false;
                mlPrizeWinners.Add(cPrizeWinner);

                // For pairs, the partner is added as a separate entry with the same game and
                // ranking.
                if (cCircuit.bAtPairs)
                {
                    PrizeWinners cPrizeWinner2 = new PrizeWinners();
                    cPrizeWinner2.sGame = sGameName;
                    cPrizeWinner2.sPlayer = GetPlayer(cPlayer.sLastName2, cPlayer.sName2);
                    cPrizeWinner2.iRanking = iRanking;
                    cPrizeWinner2.bGGA = false;
                    mlPrizeWinners.Add(cPrizeWinner2);
                }
            }
            return true;
        }

        // ----------------------------------------------------------------------
        // GetPrizeWinners
        // ----------------------------------------------------------------------
        public List<PrizeWinners> GetPrizeWinners()
        {
            // Returns the field itself, not a copy, so a later Calculate(int) clears the list the
            // caller holds.
            return mlPrizeWinners;
        }

        // ----------------------------------------------------------------------
        // GetPlayer
        // ----------------------------------------------------------------------
        private string GetPlayer(string sLastName, string sName)
        {
            // Joins last name and name with one space, with no trimming; the GGA and circuit
            // entries use the same form.
            return (sLastName + " " + sName);
        }
    }
}
