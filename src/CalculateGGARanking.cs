/*
 * Builds a regular-season or playoff standings list for one ranking type from the per-player
 * placings recorded in each game. LoadGames registers every player found in the games that pass
 * the branch filter, collects the KingOfSpades women bonus slots, and fills per-branch tables that
 * map each player to one placing string per game index. CalculateScore turns each placing into
 * points, averaging places that are shared, counts podiums and presences, and then adds one
 * GGARankingPlayer per player to mcRanking. The constructors must call LoadGames before
 * CalculateScore, because CreateList sizes every table from the players and game count found in
 * the first pass. The playoff constructor first builds a regular-season instance to pick the
 * qualifiers and their starting points, and GetScores later adds those points to the playoff
 * total.
 */
using Galviren.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Galviren
{
    public class CalculateGGARanking
    {
        Settings mcSettings = null;
        Players mcPlayers = null;
        GGA mcGGA = null;
        Playoff mcPlayoff = null;
        /// <summary>
        /// Game list being ranked; the index of a game in this list is the slot it fills in every
        /// per-player ranking and score list.
        /// </summary>
        List<GGAGame> mlGames = null;

        int miPlayers = 0;
        /// <summary>
        /// Set to the count of all games in mlGames, including games skipped by the branch filter,
        /// so per-game slots line up with mlGames indexes.
        /// </summary>
        int miGames = 0;

        /// <summary>
        /// Ranking tables map "LastName Name" to a List&lt;string&gt; with one placing per game
        /// index, empty where the player did not appear; each GGA copy leaves games flagged
        /// bExcludeFromGGA empty.
        /// </summary>
        Hashtable mhKingOfHeartsRanking = new Hashtable();
        Hashtable mhKingOfHeartsRankingGGA = new Hashtable();

        Hashtable mhKingOfDiamondsRanking = new Hashtable();
        Hashtable mhKingOfDiamondsRankingGGA = new Hashtable();

        Hashtable mhKingOfClubsRanking = new Hashtable();
        Hashtable mhKingOfClubsRankingGGA = new Hashtable();

        Hashtable mhKingOfSpadesRanking = new Hashtable();
        Hashtable mhKingOfSpadesRankingGGA = new Hashtable();

        /// <summary>
        /// Joined tables hold KingOfDiamonds and KingOfClubs placings together; CreateList only
        /// creates their keys when the type is GGA and bJoinGGAKingOfDiamondsWithClubs is set.
        /// </summary>
        Hashtable mhKingOfDiamondsClubsRanking = new Hashtable();
        Hashtable mhKingOfDiamondsClubsRankingGGA = new Hashtable();

        /// <summary>
        /// Bonus slots for the first, second and third distinct placings among women in
        /// KingOfSpades games; key is a zero-padded game counter plus player, value is the
        /// zero-padded slot plus game name.
        /// </summary>
        Hashtable mhKingOfSpadesWomenBonus1 = new Hashtable();
        Hashtable mhKingOfSpadesWomenBonus2 = new Hashtable();
        Hashtable mhKingOfSpadesWomenBonus3 = new Hashtable();

        /// <summary>
        /// Score tables map a player to a List&lt;double&gt; of points; GetScore sorts these lists
        /// in place when totals are read.
        /// </summary>
        Hashtable mhKingOfHeartsScore = new Hashtable();
        Hashtable mhKingOfHeartsScoreGGA = new Hashtable();

        Hashtable mhKingOfDiamondsScore = new Hashtable();
        Hashtable mhKingOfDiamondsScoreGGA = new Hashtable();

        Hashtable mhKingOfClubsScore = new Hashtable();
        Hashtable mhKingOfClubsScoreGGA = new Hashtable();

        Hashtable mhKingOfSpadesScore = new Hashtable();
        Hashtable mhKingOfSpadesScoreGGA = new Hashtable();

        Hashtable mhKingOfDiamondsClubsScore = new Hashtable();
        Hashtable mhKingOfDiamondsClubsScoreGGA = new Hashtable();

        /// <summary>
        /// Every player found in the filtered games, keyed by GetPlayer text, with gender taken
        /// from mcPlayers; it drives CreateList and the final ranking loop.
        /// </summary>
        Hashtable mhPlayers = new Hashtable();

        /// <summary>
        /// Filled only by the playoff constructor: qualifying position and starting points of each
        /// regular-season qualifier.
        /// </summary>
        Hashtable mhRegularSeasonPlayoffRanking = new Hashtable();
        Hashtable mhRegularSeasonPlayoffScores = new Hashtable();

        /// <summary>
        /// Per-player counters of games with a placing and of first, second and third places;
        /// AddRankingPosition increments them.
        /// </summary>
        Hashtable mhRankingPresence = new Hashtable();
        Hashtable mhRankingFirst = new Hashtable();
        Hashtable mhRankingSecond = new Hashtable();
        Hashtable mhRankingThird = new Hashtable();

        GGARanking mcRanking = new GGARanking();
        RankingType mrtRankingType = RankingType.GGA;
        /// <summary>
        /// True when this instance ranks playoff games; it switches the point tables in GetPoints
        /// and the game limits in GetScores.
        /// </summary>
        bool mbPlayoff = false;

        /// <summary>
        /// Used as a set of game indexes whose playoff points come from the semifinal table; the
        /// stored values are never read.
        /// </summary>
        Hashtable mhSemifinalPlayoffScore = new Hashtable();

        /// <summary>
        /// Regular-season ranking over mcGGA.lGGAGames; it loads the games and computes all scores
        /// straight away.
        /// </summary>
        public CalculateGGARanking(Settings cSettings, Players cPlayers, GGA cGGA, RankingType rtRankingType, bool bAbsoluteRanking = false)
        {
            mcSettings = cSettings;
            mcRanking.bAbsoluteRanking = bAbsoluteRanking;
            mcGGA = cGGA;
            mcPlayers = cPlayers;
            mrtRankingType = rtRankingType;

            mlGames = mcGGA.lGGAGames;            
            LoadGames();
            CalculateScore();
        }

        /// <summary>
        /// Playoff ranking over mcPlayoff.lPlayoffGames, seeded with positions and starting points
        /// taken from a regular-season ranking of the same type.
        /// </summary>
        public CalculateGGARanking(Settings cSettings, Players cPlayers, GGA cGGA, Playoff cPlayoff, RankingType rtRankingType, bool bAbsoluteRanking = false)
        {
            mcSettings = cSettings;
            mcRanking.bAbsoluteRanking = bAbsoluteRanking;
            mcGGA = cGGA;
            mcPlayoff = cPlayoff;
            mcPlayers = cPlayers;
            mrtRankingType = rtRankingType;
            mlGames = mcPlayoff.lPlayoffGames;
            mbPlayoff = true; //Il ranking è per il playoff.

            string sPlayer = string.Empty;
            int iWithDrawal = 0;
            // The nested instance uses the regular-season constructor, so its order gives the
            // qualifiers that feed the playoff.
            CalculateGGARanking cPlayoffRanking = new CalculateGGARanking(mcSettings, mcPlayers, mcGGA, rtRankingType, bAbsoluteRanking);
            List<GGARankingPlayer> lScores = cPlayoffRanking.GetScores(rtRankingType, mcPlayoff);
            // The bound grows by one for each withdrawn player, so the loop still collects N
            // qualifiers. For example, with N = 4 and the entry at index 1 withdrawn, indexes 0,
            // 2, 3 and 4 get positions 1 to 4.
            for (int i = 0; i < cPlayoffRanking.GetScoreCount() && i < GetPlayoffPlayers(mrtRankingType) + iWithDrawal; i++) //Considero i primi N giocatori della classificiata normale, quella generale se il playoff è sullo status, o del ramo se è il playoff su un ramo.
            {
                // Withdrawn players take no position; the counter shifts everyone after them up by
                // one place.
                if (lScores[i].sNotes.Contains(Resources.WithdrawalPlayoff))
                {
                    iWithDrawal++;
                    continue;
                }

                sPlayer = GetPlayer(lScores[i].sLastName, lScores[i].sName);
                // Hashtable.Add throws if the same name text appears twice among the qualifiers.
                mhRegularSeasonPlayoffRanking.Add(sPlayer, i + 1 - iWithDrawal);
                mhRegularSeasonPlayoffScores.Add(sPlayer, GetStartPlayoffPoints(i + 1 - iWithDrawal));
            }

            // Loaded after the qualifiers are known; GetScores(sPlayer) adds their starting points
            // to the playoff total.
            LoadGames();
            CalculateScore();
        }

        //Punteggi di inizio playoff delle classifiche regular season passata.
        private double GetStartPlayoffPoints(int iRanking)
        {
            // GGA rankings read the GGA starting table and branch rankings read the branch one; a
            // position with no matching entry starts at 0.
            foreach (GGAScore cScore in mrtRankingType == RankingType.GGA ? mcGGA.lGGAStartPlayoffScores : mcGGA.lBranchesStartPlayoffScores)
            {
                if (cScore.iRanking == iRanking)
                {
                    return cScore.dValue;
                }
            }

            return 0.0;
        }

        /// <summary>
        /// Number of players that enter the playoff for the given branch; GGA and any other type
        /// use the status count.
        /// </summary>
        private int GetPlayoffPlayers(RankingType rtRankingType)
        {
            if (rtRankingType == RankingType.KingOfHearts)
            {
                return mcGGA.iKingOfHeartsPlayoffPlayers;
            }
            else if(rtRankingType == RankingType.KingOfDiamonds)
            {
                return mcGGA.iKingOfDiamondsPlayoffPlayers;
            }
            else if (rtRankingType == RankingType.KingOfClubs)
            {
                return mcGGA.iKingOfClubsPlayoffPlayers;
            }
            else if (rtRankingType == RankingType.KingOfSpades)
            {
                return mcGGA.iKingOfSpadesPlayoffPlayers;
            }

            return mcGGA.iStatusPlayoffPlayers;
        }

        /// <summary>
        /// Runs two passes over mlGames. The first sorts each game's placings, registers players
        /// and collects women bonus slots. CreateList then builds empty tables, and the second pass
        /// writes each placing into them at the game's index.
        /// </summary>
        private void LoadGames()
        {
            string sPlayer = string.Empty;
            Player cPlayer = null;
            int iPosition = 0;
            int iCurrentPosition = 0;
            int iPosGioc = 0;
            int iArb = 0;

            foreach (GGAGame cGame in mlGames)
            {
                // A GGA ranking keeps every game; a branch ranking keeps only the games of its own
                // branch.
                if (mrtRankingType == RankingType.KingOfHearts && cGame.sBranch != Resources.KoH)
                {
                    continue;
                }
                if (mrtRankingType == RankingType.KingOfDiamonds && cGame.sBranch != Resources.KoD)
                {
                    continue;
                }
                if (mrtRankingType == RankingType.KingOfClubs && cGame.sBranch != Resources.KoC)
                {
                    continue;
                }
                if (mrtRankingType == RankingType.KingOfSpades && cGame.sBranch != Resources.KoS)
                {
                    continue;
                }

                // Orders placings by their ranking text, with ties broken by last name and then
                // name in descending order; the women bonus slots below depend on this order.
                cGame.lGGAGameRankings.Sort(delegate (GGAGameRanking x, GGAGameRanking y)
                {
                    int retval = x.sRanking.CompareTo(y.sRanking);
                    if (retval == 0)
                    {
                        retval = y.sLastName.CompareTo(x.sLastName);
                    }
                    if (retval == 0)
                    {
                        retval = y.sName.CompareTo(x.sName);
                    }
                    return retval;
                });

                // The women position counters restart for each game, but iArb keeps counting,
                // which keeps bonus keys distinct across games.
                iPosGioc = 0;
                iCurrentPosition = 0;
                iArb++;

                foreach (GGAGameRanking cGameRanking in cGame.lGGAGameRankings)
                {
                    sPlayer = GetPlayer(cGameRanking.sLastName, cGameRanking.sName);
                    // The first sighting of a name creates the Player; later games reuse it, so
                    // gender is resolved once per name.
                    if (mhPlayers.Contains(sPlayer))
                    {
                        cPlayer = (Player)mhPlayers[sPlayer];
                    }
                    else
                    {
                        cPlayer = new Player();
                        cPlayer.sLastName = cGameRanking.sLastName;
                        cPlayer.sName = cGameRanking.sName;
                        // A name not present in mcPlayers is treated as male, so it never earns a
                        // women bonus.
                        cPlayer.bMan = SearchMale(cPlayer.sLastName, cPlayer.sName);

                        mhPlayers.Add(sPlayer, cPlayer);
                    }

                    // Only women in KingOfSpades games are considered, and only while at most
                    // three distinct placings have been seen; a woman on a fourth distinct placing
                    // raises iPosGioc to 4 and falls through the switch.
                    if (cGame.sBranch == Resources.KoS && !cPlayer.bMan && iPosGioc <= 3)
                    {
                        iPosition = 0;
                        // A ranking that is not a number leaves iPosition at 0, which always opens
                        // a new slot below.
                        int.TryParse(cGameRanking.sRanking, out iPosition);

                        // Women on the same placing share a slot. For example, two women on place
                        // 2 and one on place 5 get slots 1, 1 and 2.
                        if (iPosition == 0 || iPosition != iCurrentPosition)
                        {
                            iPosGioc++;
                            iCurrentPosition = iPosition;
                        }

                        switch (iPosGioc)
                        {
                            case 1:
                                // The value pairs the slot with the game name so GetTimes can
                                // count how many women share that slot in that game.
                                mhKingOfSpadesWomenBonus1.Add(iArb.ToString("00") + sPlayer, iPosGioc.ToString("00") + cGame.sName);
                                break;
                            case 2:
                                mhKingOfSpadesWomenBonus2.Add(iArb.ToString("00") + sPlayer, iPosGioc.ToString("00") + cGame.sName);
                                break;
                            case 3:
                                mhKingOfSpadesWomenBonus3.Add(iArb.ToString("00") + sPlayer, iPosGioc.ToString("00") + cGame.sName);
                                break;
                            default:
                                break;
                        }

                    }
                }
            }

            miGames = mlGames.Count;
            miPlayers = mhPlayers.Count;

            // The tables must exist before the second pass, because AddList ignores any player key
            // that is not already present.
            CreateList(miGames);

            // Uses an index loop instead of foreach because the game index i is the slot written
            // in every table.
            for (int i = 0; i < miGames; i++)
            {
                GGAGame cGame = mlGames[i];

                if (mrtRankingType == RankingType.KingOfHearts && cGame.sBranch != Resources.KoH)
                {
                    continue;
                }
                if (mrtRankingType == RankingType.KingOfDiamonds && cGame.sBranch != Resources.KoD)
                {
                    continue;
                }
                if (mrtRankingType == RankingType.KingOfClubs && cGame.sBranch != Resources.KoC)
                {
                    continue;
                }
                if (mrtRankingType == RankingType.KingOfSpades && cGame.sBranch != Resources.KoS)
                {
                    continue;
                }

                // In a branch playoff, games flagged semifinal-only are scored from the branch
                // semifinal table.
                if(mrtRankingType != RankingType.GGA && mbPlayoff && cGame.bPlayoffSemifinalOnly)
                {
                    mhSemifinalPlayoffScore.Add(i, string.Empty);
                }

                foreach (GGAGameRanking cGameRanking in cGame.lGGAGameRankings)
                {
                    sPlayer = GetPlayer(cGameRanking.sLastName, cGameRanking.sName);

                    // Every placing of the game goes to its branch tables at slot i.
                    AddRanking(cGame.sBranch, sPlayer, cGameRanking.sRanking, i, cGame.bExcludeFromGGA);
                }
            }
        }

        /// <summary>
        /// Looks the name up in the full player list; the first exact match of last name and name
        /// decides.
        /// </summary>
        private bool SearchMale(string sLastName, string sName)
        {
            foreach (Player cPlayer in mcPlayers.lPlayers)
            {
                if (cPlayer.sLastName == sLastName && cPlayer.sName == sName)
                {
                    return cPlayer.bMan;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes one placing into the branch table and, unless the game is excluded from GGA, into
        /// the GGA copy; KingOfDiamonds and KingOfClubs placings also go to the joined tables when
        /// joining is on. Writes to tables that CreateList did not build for this ranking type have
        /// no effect.
        /// </summary>
        private void AddRanking(string sBranch, string sPlayer, string sRanking, int iGame, bool bExcludeGGA = false)
        {
            //GGA.
            if (sBranch == Resources.KoH)
            {
                AddList(mhKingOfHeartsRanking, sPlayer, sRanking, iGame);

                if (!bExcludeGGA)
                {
                    AddList(mhKingOfHeartsRankingGGA, sPlayer, sRanking, iGame);
                }
            }
            if (sBranch == Resources.KoD)
            {
                AddList(mhKingOfDiamondsRanking, sPlayer, sRanking, iGame);
                if (!bExcludeGGA)
                {
                    AddList(mhKingOfDiamondsRankingGGA, sPlayer, sRanking, iGame);
                }

                if (mcGGA.bJoinGGAKingOfDiamondsWithClubs)
                {
                    AddList(mhKingOfDiamondsClubsRanking, sPlayer, sRanking, iGame);
                    if (!bExcludeGGA)
                    {
                        AddList(mhKingOfDiamondsClubsRankingGGA, sPlayer, sRanking, iGame);
                    }
                }
            }
            if (sBranch == Resources.KoC)
            {
                AddList(mhKingOfClubsRanking, sPlayer, sRanking, iGame);
                if (!bExcludeGGA)
                {
                    AddList(mhKingOfClubsRankingGGA, sPlayer, sRanking, iGame);
                }

                if (mcGGA.bJoinGGAKingOfDiamondsWithClubs)
                {
                    AddList(mhKingOfDiamondsClubsRanking, sPlayer, sRanking, iGame);
                    if (!bExcludeGGA)
                    {
                        AddList(mhKingOfDiamondsClubsRankingGGA, sPlayer, sRanking, iGame);
                    }
                }
            }
            if (sBranch == Resources.KoS)
            {
                AddList(mhKingOfSpadesRanking, sPlayer, sRanking, iGame);
                if (!bExcludeGGA)
                {
                    AddList(mhKingOfSpadesRankingGGA, sPlayer, sRanking, iGame);
                }
            }
        }

        /// <summary>
        /// Key format shared by every table: last name, a space, then name.
        /// </summary>
        private string GetPlayer(string sLastName, string sName)
        {
            return sLastName + " " + sName;
        }

        /// <summary>
        /// For every player, it creates lists with one slot per game for the branches that this
        /// ranking type uses: empty strings for placings and 0.0 for points. A GGA ranking builds
        /// all branches, and a branch ranking builds only its own.
        /// </summary>
        private void CreateList(int iGames)
        {
            //Creo le liste in base al numero delle partite che server per creare tutti i ranking.
            IDictionaryEnumerator itListEnumeratorPlayer = null;
            List<string> ldValues = null;
            List<double> ldPointValues = null;

            itListEnumeratorPlayer = mhPlayers.GetEnumerator();

            while (itListEnumeratorPlayer.MoveNext())
            {
                if (mrtRankingType == RankingType.GGA || mrtRankingType == RankingType.KingOfHearts)
                {
                    ldValues = new List<string>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldValues.Add(string.Empty);
                    }
                    mhKingOfHeartsRanking.Add(itListEnumeratorPlayer.Key.ToString(), ldValues);

                    ldValues = new List<string>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldValues.Add(string.Empty);
                    }
                    mhKingOfHeartsRankingGGA.Add(itListEnumeratorPlayer.Key.ToString(), ldValues);

                    // Score lists start with iGames zeros, and CalculateScore appends earned
                    // points after them, so when GetScore sorts in descending order the zeros fall
                    // below any positive points.
                    ldPointValues = new List<double>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldPointValues.Add(0.0);
                    }
                    mhKingOfHeartsScore.Add(itListEnumeratorPlayer.Key.ToString(), ldPointValues);

                    ldPointValues = new List<double>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldPointValues.Add(0.0);
                    }
                    mhKingOfHeartsScoreGGA.Add(itListEnumeratorPlayer.Key.ToString(), ldPointValues);
                }

                if (mrtRankingType == RankingType.GGA || mrtRankingType == RankingType.KingOfDiamonds)
                {
                    ldValues = new List<string>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldValues.Add(string.Empty);
                    }
                    mhKingOfDiamondsRanking.Add(itListEnumeratorPlayer.Key.ToString(), ldValues);

                    ldValues = new List<string>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldValues.Add(string.Empty);
                    }
                    mhKingOfDiamondsRankingGGA.Add(itListEnumeratorPlayer.Key.ToString(), ldValues);

                    ldPointValues = new List<double>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldPointValues.Add(0.0);
                    }
                    mhKingOfDiamondsScore.Add(itListEnumeratorPlayer.Key.ToString(), ldPointValues);

                    ldPointValues = new List<double>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldPointValues.Add(0.0);
                    }
                    mhKingOfDiamondsScoreGGA.Add(itListEnumeratorPlayer.Key.ToString(), ldPointValues);
                }

                if (mrtRankingType == RankingType.GGA || mrtRankingType == RankingType.KingOfClubs)
                {
                    ldValues = new List<string>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldValues.Add(string.Empty);
                    }
                    mhKingOfClubsRanking.Add(itListEnumeratorPlayer.Key.ToString(), ldValues);

                    ldValues = new List<string>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldValues.Add(string.Empty);
                    }
                    mhKingOfClubsRankingGGA.Add(itListEnumeratorPlayer.Key.ToString(), ldValues);

                    ldPointValues = new List<double>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldPointValues.Add(0.0);
                    }
                    mhKingOfClubsScore.Add(itListEnumeratorPlayer.Key.ToString(), ldPointValues);

                    ldPointValues = new List<double>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldPointValues.Add(0.0);
                    }
                    mhKingOfClubsScoreGGA.Add(itListEnumeratorPlayer.Key.ToString(), ldPointValues);
                }

                if (mrtRankingType == RankingType.GGA || mrtRankingType == RankingType.KingOfSpades)
                {
                    ldValues = new List<string>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldValues.Add(string.Empty);
                    }
                    mhKingOfSpadesRanking.Add(itListEnumeratorPlayer.Key.ToString(), ldValues);

                    ldValues = new List<string>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldValues.Add(string.Empty);
                    }
                    mhKingOfSpadesRankingGGA.Add(itListEnumeratorPlayer.Key.ToString(), ldValues);

                    ldPointValues = new List<double>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldPointValues.Add(0.0);
                    }
                    mhKingOfSpadesScore.Add(itListEnumeratorPlayer.Key.ToString(), ldPointValues);

                    ldPointValues = new List<double>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldPointValues.Add(0.0);
                    }
                    mhKingOfSpadesScoreGGA.Add(itListEnumeratorPlayer.Key.ToString(), ldPointValues);
                }

                //Classifica delle caselle.
                if (mrtRankingType == RankingType.GGA && mcGGA.bJoinGGAKingOfDiamondsWithClubs)
                {
                    ldValues = new List<string>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldValues.Add(string.Empty);
                    }
                    mhKingOfDiamondsClubsRanking.Add(itListEnumeratorPlayer.Key.ToString(), ldValues);

                    ldValues = new List<string>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldValues.Add(string.Empty);
                    }
                    mhKingOfDiamondsClubsRankingGGA.Add(itListEnumeratorPlayer.Key.ToString(), ldValues);

                    ldPointValues = new List<double>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldPointValues.Add(0.0);
                    }
                    mhKingOfDiamondsClubsScore.Add(itListEnumeratorPlayer.Key.ToString(), ldPointValues);

                    ldPointValues = new List<double>();
                    for (int i = 0; i < iGames; i++)
                    {
                        ldPointValues.Add(0.0);
                    }
                    mhKingOfDiamondsClubsScoreGGA.Add(itListEnumeratorPlayer.Key.ToString(), ldPointValues);
                }
            }
        }

        /// <summary>
        /// Sets the placing at game slot iGame; a player missing from the table is ignored.
        /// </summary>
        private void AddList(Hashtable htRanking, string sPlayer, string sValue, int iGame)
        {
            if (htRanking.Contains(sPlayer))
            {
                ((List<string>)htRanking[sPlayer])[iGame] = sValue;
            }
        }

        /// <summary>
        /// Looks up the points for a place, with places above 20 treated as 20. A playoff ranking
        /// uses the playoff tables, choosing the semifinal table when the game index was marked as
        /// semifinal-only; a regular-season ranking uses GetGGAScore. A place with no entry is
        /// worth 0.
        /// </summary>
        private double GetPoints(RankingType rtType, int iRanking, int index = 0)
        {
            int iRank = iRanking;
            if (iRank > 20)
            {
                iRank = 20;
            }

            if (mbPlayoff) //Playoff, considero il punteggio.
            {
                List<GGAScore> cScores = null;

                if (mrtRankingType == RankingType.GGA)
                {
                    cScores = mcGGA.lGGAPlayoffScores;
                }
                else
                {
                    // The index is the game index passed through from CalculatePoints, matching
                    // the keys added in LoadGames.
                    if (mhSemifinalPlayoffScore.Contains(index))
                    {
                        cScores = mcGGA.lBranchesSemifinalPlayoffScores;
                    }
                    else
                    {
                        cScores = mcGGA.lBranchesPlayoffScores;
                    }
                }

                foreach (GGAScore cScore in cScores)
                {
                    if (cScore.iRanking == iRank)
                    {
                        return cScore.dValue;
                    }
                }
            }
            else
            {
                foreach (GGAScore cScore in GetGGAScore(rtType))
                {
                    if (cScore.iRanking == iRank)
                    {
                        return cScore.dValue;
                    }
                }
            }

            return 0.0;
        }

        /// <summary>
        /// A shared table is used unless separate branch tables are enabled; a GGA type always
        /// falls back to the shared table.
        /// </summary>
        private List<GGAScore> GetGGAScore(RankingType rtType)
        {
            //Ritorno i punteggi normali se non c'è nessuna classifica separata, oppure i punteggi separati del ramo.
            if (!mcGGA.bDifferentBranchesScores)
            {
                return mcGGA.lGGAScores;
            }

            switch (rtType)
            {
                case RankingType.KingOfHearts:
                    return mcGGA.lKingOfHeartsScores;
                case RankingType.KingOfDiamonds:
                    return mcGGA.lKingOfDiamondsScores;
                case RankingType.KingOfClubs:
                    return mcGGA.lKingOfClubsScores;
                case RankingType.KingOfSpades:
                    return mcGGA.lKingOfSpadesScores;
                default:
                    return mcGGA.lGGAScores;
            }
        }

        /// <summary>
        /// Scores every table, then builds the ranking rows. Podium and presence counts come only
        /// from the plain branch tables, so each game is counted once per player there, and the GGA
        /// copies add points only. All counts must be complete before the loop below reads them.
        /// </summary>
        private void CalculateScore()
        {
            CalculateScore(mhKingOfHeartsRanking, RankingType.KingOfHearts, mhKingOfHeartsScore, true, true);
            CalculateScore(mhKingOfHeartsRankingGGA, RankingType.KingOfHearts, mhKingOfHeartsScoreGGA);
            CalculateScore(mhKingOfDiamondsRanking, RankingType.KingOfDiamonds, mhKingOfDiamondsScore, true, true);
            CalculateScore(mhKingOfDiamondsRankingGGA, RankingType.KingOfDiamonds, mhKingOfDiamondsScoreGGA);
            CalculateScore(mhKingOfClubsRanking, RankingType.KingOfClubs, mhKingOfClubsScore, true, true);
            CalculateScore(mhKingOfClubsRankingGGA, RankingType.KingOfClubs, mhKingOfClubsScoreGGA);
            // For KingOfSpades, the separate-ranking flag makes CalculatePoints split shared
            // places by gender.
            CalculateScore(mhKingOfSpadesRanking, RankingType.KingOfSpades, mhKingOfSpadesScore, true, true, mcGGA.bKingOfSpadeSeparateRanking);
            CalculateScore(mhKingOfSpadesRankingGGA, RankingType.KingOfSpades, mhKingOfSpadesScoreGGA, false, false, mcGGA.bKingOfSpadeSeparateRanking);

            if (mcGGA.bJoinGGAKingOfDiamondsWithClubs)
            {
                // The joined tables are scored with the KingOfDiamonds point scale.
                CalculateScore(mhKingOfDiamondsClubsRanking, RankingType.KingOfDiamonds, mhKingOfDiamondsClubsScore, true);
                CalculateScore(mhKingOfDiamondsClubsRankingGGA, RankingType.KingOfDiamonds, mhKingOfDiamondsClubsScoreGGA);
            }

            //Posiziono i giocatori in base al punteggio.            
            IDictionaryEnumerator itListEnumeratorPlayer = mhPlayers.GetEnumerator();

            GGARankingPlayer cRanking = null;
            while (itListEnumeratorPlayer.MoveNext())
            {
                Tuple<double, double, double> lScores = GetScores(itListEnumeratorPlayer.Key.ToString());
                Player cPlayer = (Player) itListEnumeratorPlayer.Value;

                cRanking = new GGARankingPlayer();
                cRanking.sLastName = cPlayer.sLastName;
                cRanking.sName = cPlayer.sName;
                cRanking.bMale = cPlayer.bMan;
                cRanking.dTotalScore = lScores.Item1;

                cRanking.dGGAScore = lScores.Item2;

                cRanking.dBranchScore = lScores.Item3;

                cRanking.iFirst = GetRankingFirstPosition(itListEnumeratorPlayer.Key.ToString());
                cRanking.iSecond = GetRankingSecondPosition(itListEnumeratorPlayer.Key.ToString());
                cRanking.iThird = GetRankingThirdPosition(itListEnumeratorPlayer.Key.ToString());
                cRanking.iPresence = GetRankingPresence(itListEnumeratorPlayer.Key.ToString());
                mcRanking.mlRankingPlayers.Add(cRanking);
            }
        }

        /// <summary>
        /// Adds the women bonus for each slot the player holds, dividing each bonus by the number
        /// of women who share the same slot in the same game.
        /// </summary>
        private double GetKingOfSpadesWomenBonus(string sPlayer)
        {
            double dBonus = 0.0;

            IDictionaryEnumerator itListEnumeratorWomenBonus1 = mhKingOfSpadesWomenBonus1.GetEnumerator();
            while(itListEnumeratorWomenBonus1.MoveNext())
            {
                // Removes the zero-padded game counter that LoadGames put in front of the player
                // name.
                if (itListEnumeratorWomenBonus1.Key.ToString().Substring(2) == sPlayer)
                {
                    // For example, if two women share slot 1 in one game, each receives half of
                    // dKingOfSpadesWomenBonus1 for that game.
                    dBonus += mcGGA.dKingOfSpadesWomenBonus1 / GetTimes(mhKingOfSpadesWomenBonus1, itListEnumeratorWomenBonus1.Value.ToString());
                }
            }
            IDictionaryEnumerator itListEnumeratorWomenBonus2 = mhKingOfSpadesWomenBonus2.GetEnumerator();
            while (itListEnumeratorWomenBonus2.MoveNext())
            {
                if (itListEnumeratorWomenBonus2.Key.ToString().Substring(2) == sPlayer)
                {
                    dBonus += mcGGA.dKingOfSpadesWomenBonus2 / GetTimes(mhKingOfSpadesWomenBonus2, itListEnumeratorWomenBonus2.Value.ToString());
                }
            }
            IDictionaryEnumerator itListEnumeratorWomenBonus3 = mhKingOfSpadesWomenBonus3.GetEnumerator();
            while (itListEnumeratorWomenBonus3.MoveNext())
            {
                if (itListEnumeratorWomenBonus3.Key.ToString().Substring(2) == sPlayer)
                {
                    dBonus += mcGGA.dKingOfSpadesWomenBonus3 / GetTimes(mhKingOfSpadesWomenBonus3, itListEnumeratorWomenBonus3.Value.ToString());
                }
            }

            return dBonus;
        }

        /// <summary>
        /// Counts the entries in one bonus table whose value has the same slot number and game name
        /// as s; this count is the divisor for a shared bonus.
        /// </summary>
        private int GetTimes(Hashtable ht, string s)
        {
            int iTime = 0;
            // The first two characters are the zero-padded slot written by LoadGames, for example
            // "01" for slot 1.
            int iRanking = Convert.ToUInt16(s.Substring(0, 2));
            string sGame = s.Substring(2);
            int iValue = 0;
            IDictionaryEnumerator itListEnumeratorWomenBonus = ht.GetEnumerator();
            while (itListEnumeratorWomenBonus.MoveNext())
            {
                iValue = Convert.ToUInt16(itListEnumeratorWomenBonus.Value.ToString().Substring(0, 2));
                if (itListEnumeratorWomenBonus.Value.ToString().Substring(2) == sGame && iValue == iRanking)
                {
                    iTime++;
                }
            }

            return iTime;
        }

        /// <summary>
        /// For each player and each game slot that holds a placing, it appends the points from
        /// CalculatePoints to the player's score list, and it can also count podiums and presence.
        /// sPlayer is passed to CalculatePoints only when bSeparateRanking is set, which turns on
        /// the gender filter.
        /// </summary>
        private void CalculateScore(Hashtable htRanking, RankingType rtType, Hashtable htScore, bool bAddRankingPosition = false, bool bAddPresence = false, bool bSeparateRanking = false)
        {
            List<string> ldValues = null;
            IDictionaryEnumerator itListEnumeratorPlayer = null;
            string sValue = string.Empty;

            itListEnumeratorPlayer = htRanking.GetEnumerator();
            while (itListEnumeratorPlayer.MoveNext())
            {
                ldValues = (List<string>)itListEnumeratorPlayer.Value;

                for (int i = 0; i < ldValues.Count; i++)
                {
                    sValue = ldValues[i];

                    // Empty slots are games where the player did not play, or games excluded from
                    // a GGA table; they add no points and no presence.
                    if (string.IsNullOrEmpty(sValue))
                    {
                        continue;
                    }

                    ((List<double>)htScore[itListEnumeratorPlayer.Key.ToString()]).Add(CalculatePoints(htRanking, rtType, sValue, i, bSeparateRanking ? itListEnumeratorPlayer.Key.ToString() : string.Empty));

                    if (bAddRankingPosition)
                    {
                        AddRankingPosition(itListEnumeratorPlayer.Key.ToString(), sValue);
                    }

                    // Each placed game counts once toward presence, including games whose placing
                    // is still to be assigned.
                    if (bAddPresence)
                    {
                        AddRankingPosition(mhRankingPresence, itListEnumeratorPlayer.Key.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Only places 1, 2 and 3 are counted; a placing still to be assigned is skipped before
        /// parsing.
        /// </summary>
        private void AddRankingPosition(string sPlayer, string sRanking)
        {
            if (sRanking == Resources.ToAssign)
            {
                return;
            }

            // Any other text that is not a number makes Convert.ToInt16 throw.
            switch (Convert.ToInt16(sRanking))
            {
                case 1:
                    AddRankingPosition(mhRankingFirst, sPlayer);
                    break;
                case 2:
                    AddRankingPosition(mhRankingSecond, sPlayer);
                    break;
                case 3:
                    AddRankingPosition(mhRankingThird, sPlayer);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Increments the counter for the player, starting at 1 on the first call.
        /// </summary>
        private void AddRankingPosition(Hashtable htRanking, string sPlayer)
        {
            if (htRanking.Contains(sPlayer))
            {
                htRanking[sPlayer] = Convert.ToInt16(htRanking[sPlayer]) + 1;
            }
            else
            {
                htRanking.Add(sPlayer, 1);
            }
        }

        /// <summary>
        /// Shared places are averaged: players tied on place p in the same game share the points
        /// for places p, p+1 and onward. Place 20 is never shared, and a placing still to be
        /// assigned goes to CalculatePointsToAssign.
        /// </summary>
        private double CalculatePoints(Hashtable htRanking, RankingType rtType, string sRanking, int iIndex, string sPlayer = "")
        {
            if (sRanking == Resources.ToAssign)
            {
                return CalculatePointsToAssign(htRanking, rtType, sRanking, iIndex);
            }

            int iRanking = Convert.ToInt16(sRanking);

            //Come ultimo classificato non conto quanti hanno fatto ultimo, ma prendo i punteggi alla fine dell'elenco.
            if (iRanking == 20)
            {
                // Returning here skips the tie scan, so everyone placed 20 receives the full
                // points for place 20.
                return GetPoints(rtType, 20, iIndex);
            }

            bool bFilterGender = false;
            bool bMalePlayer = true;
            bool bMatchGender = true;

            // The gender filter applies only when the caller passed a name that is in mhPlayers.
            if (!string.IsNullOrEmpty(sPlayer) && mhPlayers.Contains(sPlayer))
            {
                bFilterGender = true;
                bMalePlayer = ((Player)mhPlayers[sPlayer]).bMan;
            }

            IDictionaryEnumerator itListEnumeratorPlayer = null;
            double dPoints = 0.0;
            int iPlayers = 0;
            string sValue = string.Empty;

            itListEnumeratorPlayer = htRanking.GetEnumerator();
            while (itListEnumeratorPlayer.MoveNext())
            {
                // Reads the same game slot for every player in the table, so only players in this
                // table count toward the tie.
                sValue = ((List<string>)itListEnumeratorPlayer.Value)[iIndex];

                if (string.IsNullOrEmpty(sValue) || sValue == Resources.ToAssign)
                {
                    continue;
                }

                short siRanking = Convert.ToInt16(sValue);

                // Every table key comes from mhPlayers, so when filtering, bMatchGender is
                // refreshed for each player.
                if (bFilterGender && mhPlayers.Contains(itListEnumeratorPlayer.Key.ToString()))
                {
                    bMatchGender = ((Player)mhPlayers[itListEnumeratorPlayer.Key.ToString()]).bMan;
                }

                // The player's own entry matches here, so iPlayers is at least 1 unless the
                // placing is missing from the table.
                if (siRanking == iRanking)
                {
                    //Sono nella stessa casella di classifica, ma devono essere dello stesso genere.
                    if (bFilterGender && bMalePlayer != bMatchGender)
                    {
                        continue;
                    }

                    // For example, with three players on place 4 the sum is
                    // points(4)+points(5)+points(6), and each gets the sum divided by 3; places
                    // past 20 are treated as 20 by GetPoints.
                    dPoints += GetPoints(rtType, iRanking + iPlayers, iIndex);
                    iPlayers += 1;
                }
            }

            // Returns 0 when no entry matched, which avoids dividing by zero.
            if (iPlayers != 0)
            {
                return dPoints / iPlayers;
            }

            return 0.0;
        }

        /// <summary>
        /// Gives points to a placing still to be assigned, based on the smallest numeric place
        /// recorded for the same game in the same table.
        /// </summary>
        private double CalculatePointsToAssign(Hashtable htRanking, RankingType rtType, string sRanking, int iIndex)
        {
            //Punteggi da assegnare.
            IDictionaryEnumerator itListEnumeratorPlayer = null;

            // 21 means no numeric place has been seen yet; it is one above the largest place the
            // point tables use.
            int iValue = 21;
            int iGameValue = 0;
            string sGameValue = string.Empty;

            itListEnumeratorPlayer = htRanking.GetEnumerator();
            while (itListEnumeratorPlayer.MoveNext())
            {
                sGameValue = ((List<string>)itListEnumeratorPlayer.Value)[iIndex];
                if (string.IsNullOrEmpty(sGameValue) || sGameValue == Resources.ToAssign)
                {
                    continue;
                }

                iGameValue = Convert.ToInt16(sGameValue);
                if(iGameValue < iValue)
                {
                    iValue = iGameValue;
                }
            }

            // With no numeric places in the game (21) or a place of 1 present, the points for
            // place 20 are used. Otherwise the points for one place better than the smallest place
            // are used; for example, places 15, 16 and 17 give the points for place 14.
            if (iValue <= 1 || iValue > 20)
            {
                return GetPoints(rtType, 20, iIndex);
            }

            //Tolgo 1 per fare l'ultima posizione.
            return GetPoints(rtType, --iValue, iIndex);
        }

        /// <summary>
        /// Sorts the list in place in descending order and sums the first iMax values, or all
        /// values when iMax is -1; an iMax of 0 gives 0. For example, [5, 10, 0, 8] with iMax 2
        /// gives 18.
        /// </summary>
        private double GetScore(List<double> ldScores, int iMax)
        {
            //Ordino in modo decrescente.
            ldScores.Sort(delegate (double x, double y)
            {
                return x.CompareTo(y);                
            });
            // Sorting ascending and then reversing gives descending order, so the best results are
            // summed first.
            ldScores.Reverse();

            double score = 0.0;
            for(int i = 0; i < ldScores.Count && (iMax == -1 || i < iMax); i++)
            {
                score += ldScores[i];
            }

            return score;
        }

        /// <summary>
        /// Returns the total of all points, the GGA score and the branch score for one table. A GGA
        /// limit of 0 means the GGA score equals the total. A player missing from the table gets
        /// zeros.
        /// </summary>
        private Tuple<double, double, double> GetScores(string sPlayer, Hashtable htScore, int iGGAMax, int iBranchMax)
        {
            List<double> ldScores = null;
            double score = 0.0;
            double scoreGGA = 0.0;
            double scoreBranch = 0.0;

            if (htScore.Contains(sPlayer))
            {
                ldScores = (List<double>)htScore[sPlayer];
                score += GetScore(ldScores, -1);
                // Reuses the total when there is no GGA limit, instead of summing the list a
                // second time.
                scoreGGA += iGGAMax == 0 ? score : GetScore(ldScores, iGGAMax);
                scoreBranch += GetScore(ldScores, iBranchMax);
            }

            return Tuple.Create(score, scoreGGA, scoreBranch);
        }

        /// <summary>
        /// Gives the playoff size used to mark qualifiers in the regular-season order; a playoff
        /// ranking passes 0.
        /// </summary>
        private int GetPlayoff()
        {
            //Non c'è il playoff.
            if (mbPlayoff)
            {
                return 0;
            }

            if (mrtRankingType == RankingType.KingOfHearts)
            {
                return mcGGA.iKingOfHeartsPlayoffPlayers;
            }
            else if (mrtRankingType == RankingType.KingOfDiamonds)
            {
                return mcGGA.iKingOfDiamondsPlayoffPlayers;
            }
            else if (mrtRankingType == RankingType.KingOfClubs)
            {
                return mcGGA.iKingOfClubsPlayoffPlayers;
            }
            else if (mrtRankingType == RankingType.KingOfSpades)
            {
                return mcGGA.iKingOfSpadesPlayoffPlayers;
            }

            return mcGGA.iStatusPlayoffPlayers;
        }

        public int GetPlayersCount()
        {
            return miPlayers;
        }

        public int GetGamesCount()
        {
            return miGames;
        }

        public List<GGAGame> GetGames()
        {
            return mlGames;
        }

        /// <summary>
        /// Sorting and playoff marking happen in GGARanking.GetRanking; a non-null cPlayoff also
        /// passes its withdrawn players.
        /// </summary>
        public List<GGARankingPlayer> GetScores(RankingType rtRankingType, Playoff cPlayoff = null)
        {
            return mcRanking.GetRanking(rtRankingType, GetPlayoff(), mbPlayoff, cPlayoff == null ? null : cPlayoff.lWithdrawalPlayers);
        }

        public int GetScoreCount()
        {
            return mcRanking.GetRankingCount();
        }

        /// <summary>
        /// Returns the regular-season qualifying position in the playoff, or 0 for a player who did
        /// not qualify or when this is not a playoff ranking.
        /// </summary>
        public double GetPlayoffRegularSeasonRanking(string sLastName, string sName)
        {
            if (mhRegularSeasonPlayoffRanking.Contains(GetPlayer(sLastName, sName)))
            {
                return Convert.ToDouble(mhRegularSeasonPlayoffRanking[GetPlayer(sLastName, sName)]);
            }

            return 0.0;
        }

        /// <summary>
        /// Returns the starting playoff points, or 0 when the player is not among the qualifiers.
        /// </summary>
        public double GetPlayoffRegularSeasonScores(string sLastName, string sName)
        {
            if (mhRegularSeasonPlayoffScores.Contains(GetPlayer(sLastName, sName)))
            {
                return Convert.ToDouble(mhRegularSeasonPlayoffScores[GetPlayer(sLastName, sName)]);
            }

            return 0.0;
        }

        public int GetRankingPresence(string sLastName, string sName)
        {
            return GetRankingPresence(GetPlayer(sLastName, sName));
        }

        /// <summary>
        /// Counts are stored as boxed integers and read back through Convert.ToInt16; an unknown
        /// player gives 0.
        /// </summary>
        public int GetRankingPresence(string sPlayer)
        {
            if (mhRankingPresence.Contains(sPlayer))
            {
                return Convert.ToInt16(mhRankingPresence[sPlayer]);
            }
            return 0;
        }

        public int GetRankingFirstPosition(string sLastName, string sName)
        {
            return GetRankingFirstPosition(GetPlayer(sLastName, sName));
        }

        /// <summary>
        /// The first, second and third lookups are counted only from branch tables, as set up in
        /// CalculateScore.
        /// </summary>
        public int GetRankingFirstPosition(string sPlayer)
        {
            if (mhRankingFirst.Contains(sPlayer))
            {
                return Convert.ToInt16(mhRankingFirst[sPlayer]);
            }
            return 0;
        }

        public int GetRankingSecondPosition(string sLastName, string sName)
        {
            return GetRankingSecondPosition(GetPlayer(sLastName, sName));
        }

        public int GetRankingSecondPosition(string sPlayer)
        {
            if (mhRankingSecond.Contains(sPlayer))
            {
                return Convert.ToInt16(mhRankingSecond[sPlayer]);
            }
            return 0;
        }

        public int GetRankingThirdPosition(string sLastName, string sName)
        {
            return GetRankingThirdPosition(GetPlayer(sLastName, sName));
        }

        public int GetRankingThirdPosition(string sPlayer)
        {
            if (mhRankingThird.Contains(sPlayer))
            {
                return Convert.ToInt16(mhRankingThird[sPlayer]);
            }
            return 0;
        }

        public Tuple<double, double, double> GetScores(string sLastName, string sName)
        {
            return GetScores(GetPlayer(sLastName, sName));
        }

        /// <summary>
        /// Adds the player's totals over all branches. The total and branch scores come from the
        /// plain branch tables, the GGA score comes from the GGA copies, and the KingOfSpades women
        /// bonus is added to all three. Tables that this ranking type did not build add nothing.
        /// </summary>
        public Tuple<double, double, double> GetScores(string sPlayer)
        {
            double score = 0.0;
            double scoreGGA = 0.0;
            double scoreBranch = 0.0;

            // Only a playoff ranking adds the starting points of qualifiers, and only to the
            // total.
            if (mbPlayoff && mhRegularSeasonPlayoffScores.Contains(sPlayer))
            {
                score += Convert.ToDouble(mhRegularSeasonPlayoffScores[sPlayer]);
            }

            // In the regular season the configured valid-game limits cap the GGA and branch sums;
            // in the playoff 0 and -1 make every game count.
            Tuple<double, double, double> lScores = GetScores(sPlayer, mhKingOfHeartsScore, mbPlayoff == false ? mcGGA.iGGAKingOfHeartsValidGames : 0, mbPlayoff == false ? mcGGA.iBranchesKingOfHeartsValidGames : -1);
            score += lScores.Item1;
            scoreBranch += lScores.Item3;

            // Only Item2 is used from the GGA copy, so excluded games affect the GGA score but not
            // the total.
            lScores = GetScores(sPlayer, mhKingOfHeartsScoreGGA, mbPlayoff == false ? mcGGA.iGGAKingOfHeartsValidGames : 0, mbPlayoff == false ? mcGGA.iBranchesKingOfHeartsValidGames : -1);            
            scoreGGA += lScores.Item2;

            // When joined, the GGA score comes from the single joined table instead of the two
            // branch GGA tables, while the total and branch scores still add the two branches
            // separately.
            if (mcGGA.bJoinGGAKingOfDiamondsWithClubs)
            {
                lScores = GetScores(sPlayer, mhKingOfDiamondsScore, mbPlayoff == false ? mcGGA.iGGAKingOfDiamondsValidGames : 0, mbPlayoff == false ? mcGGA.iBranchesKingOfDiamondsValidGames : -1);
                score += lScores.Item1;
                scoreBranch += lScores.Item3;

                lScores = GetScores(sPlayer, mhKingOfClubsScore, mbPlayoff == false ? mcGGA.iGGAKingOfClubsValidGames : 0, mbPlayoff == false ? mcGGA.iBranchesKingOfClubsValidGames : -1);
                score += lScores.Item1;
                scoreBranch += lScores.Item3;

                //Classifica accorpata.
                lScores = GetScores(sPlayer, mhKingOfDiamondsClubsScoreGGA, mbPlayoff == false ? mcGGA.iGGAKingOfDiamondsValidGames : 0, mbPlayoff == false ? mcGGA.iBranchesKingOfDiamondsValidGames : -1);
                // The joined GGA table uses the KingOfDiamonds valid-game limits.
                scoreGGA += lScores.Item2;
            }
            else
            {
                lScores = GetScores(sPlayer, mhKingOfDiamondsScore, mbPlayoff == false ? mcGGA.iGGAKingOfDiamondsValidGames : 0, mbPlayoff == false ? mcGGA.iBranchesKingOfDiamondsValidGames : -1);
                score += lScores.Item1;
                scoreBranch += lScores.Item3;

                lScores = GetScores(sPlayer, mhKingOfDiamondsScoreGGA, mbPlayoff == false ? mcGGA.iGGAKingOfDiamondsValidGames : 0, mbPlayoff == false ? mcGGA.iBranchesKingOfDiamondsValidGames : -1);
                scoreGGA += lScores.Item2;

                lScores = GetScores(sPlayer, mhKingOfClubsScore, mbPlayoff == false ? mcGGA.iGGAKingOfClubsValidGames : 0, mbPlayoff == false ? mcGGA.iBranchesKingOfClubsValidGames : -1);
                score += lScores.Item1;
                scoreBranch += lScores.Item3;

                lScores = GetScores(sPlayer, mhKingOfClubsScoreGGA, mbPlayoff == false ? mcGGA.iGGAKingOfClubsValidGames : 0, mbPlayoff == false ? mcGGA.iBranchesKingOfClubsValidGames : -1);
                scoreGGA += lScores.Item2;
            }

            lScores = GetScores(sPlayer, mhKingOfSpadesScore, mbPlayoff == false ? mcGGA.iGGAKingOfSpadesValidGames : 0, mbPlayoff == false ? mcGGA.iBranchesKingOfSpadesValidGames : -1);
            score += lScores.Item1;
            scoreBranch += lScores.Item3;

            lScores = GetScores(sPlayer, mhKingOfSpadesScoreGGA, mbPlayoff == false ? mcGGA.iGGAKingOfSpadesValidGames : 0, mbPlayoff == false ? mcGGA.iBranchesKingOfSpadesValidGames : -1);
            scoreGGA += lScores.Item2;

            // The bonus tables only hold entries from KingOfSpades games that passed the filter,
            // so for other branch rankings the bonus is 0.
            double dBonus = GetKingOfSpadesWomenBonus(sPlayer);
            return Tuple.Create(score + dBonus, scoreGGA + dBonus, scoreBranch + dBonus);
        }
    }
}
