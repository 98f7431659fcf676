/*
 * Ranks the entries a caller has put in mlRankingPlayers for one Circuit, using the circuit's
 * games and tie-break settings. GetRanking computes Buchholz and common-opponent values when their
 * flags are set, sorts the list in place best first, and numbers it with SetRanking. When pairs
 * tie on score and head-to-head is enabled, that first numbering records the tied entries in
 * mhHeadToHead. HeadToHeadCalculation then counts the wins between those entries from the game
 * rows, and the list is sorted and numbered a second time. CheckPair matches entries by four name
 * fields with the members in either order, while the head-to-head steps find entries by the first
 * member's names alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Galviren
{
    public class CircuitRanking
    {
        /// <summary>
        /// Source of the tie-break flags, priorities and game rows; this class reads it and never
        /// assigns to it.
        /// </summary>
        private Circuit mcCircuit;
        /// <summary>
        /// Filled by the caller before GetRanking, which sorts this same list in place and returns
        /// it.
        /// </summary>
        public List<CircuitRankingPlayer> mlRankingPlayers { get; set; }
        /// <summary>
        /// Maps a shared score to the entries that tied on it and need head-to-head. SetRanking
        /// fills it and HeadToHeadCalculation reads it.
        /// </summary>
        private Hashtable mhHeadToHead = new Hashtable();

        public CircuitRanking(Circuit cCircuit)
        {
            mcCircuit = cCircuit;
            mlRankingPlayers = new List<CircuitRankingPlayer>();
        }

        public int GetRankingCount()
        {
            return mlRankingPlayers.Count;
        }

        /// <summary>
        /// Tie-break values are computed first because the sort compares them. The list ends up
        /// best first, since the comparator orders ascending and Reverse flips it. If SetRanking
        /// reports no head-to-head ties the work stops there. Otherwise wins are counted, and the
        /// list is sorted and numbered again with the head-to-head counts in place.
        /// </summary>
        public List<CircuitRankingPlayer> GetRanking(bool bSortByAverage = false)
        {
            // Drops head-to-head groups left from an earlier call, so only this call's ties are
            // counted.
            mhHeadToHead.Clear();
            // Both calls return at once when their flag is off, leaving dBuchholz and
            // dCommonOpponentsScore unchanged. The sort still compares them, so equal untouched
            // values decide nothing.
            BuchholzCalculation();
            CommonOpponentsScore();
            // The criteria run in this order: the average when bSortByAverage is set, the score,
            // the three tie-breaks by priority, the sub-score, and then the names. Each one is
            // tried only while all earlier ones are equal.
            mlRankingPlayers.Sort(delegate (CircuitRankingPlayer x, CircuitRankingPlayer y)
            {
                int iCompare = 0;
                if (bSortByAverage && iCompare == 0)
                {
                    iCompare = x.dAverage.CompareTo(y.dAverage);
                }
                if (iCompare == 0)
                {
                    iCompare = x.dScore.CompareTo(y.dScore);
                }
                // Tie-breaks with priority 1 are tried first, then 2, then 3. Entries with equal
                // scores always both have real values computed, so a -99999 mark is never compared
                // here.
                if (iCompare == 0 && mcCircuit.iUseBuchholzPriority == 1)
                {
                    iCompare = x.dBuchholz.CompareTo(y.dBuchholz);
                }
                if (iCompare == 0 && mcCircuit.iCommonOpponentsScorePriority == 1)
                {
                    iCompare = x.dCommonOpponentsScore.CompareTo(y.dCommonOpponentsScore);
                }
                if (iCompare == 0 && mcCircuit.iHeadtoHeadMatchesPriority == 1)
                {
                    iCompare = x.iHeadToHead.CompareTo(y.iHeadToHead);
                }
                if (iCompare == 0 && mcCircuit.iUseBuchholzPriority == 2)
                {
                    iCompare = x.dBuchholz.CompareTo(y.dBuchholz);
                }
                if (iCompare == 0 && mcCircuit.iCommonOpponentsScorePriority == 2)
                {
                    iCompare = x.dCommonOpponentsScore.CompareTo(y.dCommonOpponentsScore);
                }
                if (iCompare == 0 && mcCircuit.iHeadtoHeadMatchesPriority == 2)
                {
                    iCompare = x.iHeadToHead.CompareTo(y.iHeadToHead);
                }
                if (iCompare == 0 && mcCircuit.iUseBuchholzPriority == 3)
                {
                    iCompare = x.dBuchholz.CompareTo(y.dBuchholz);
                }
                if (iCompare == 0 && mcCircuit.iCommonOpponentsScorePriority == 3)
                {
                    iCompare = x.dCommonOpponentsScore.CompareTo(y.dCommonOpponentsScore);
                }
                if (iCompare == 0 && mcCircuit.iHeadtoHeadMatchesPriority == 3)
                {
                    iCompare = x.iHeadToHead.CompareTo(y.iHeadToHead);
                }

                if (iCompare == 0)
                {
                    iCompare = x.dSubScore.CompareTo(y.dSubScore);
                }

                // Names compare y to x, so after the Reverse that follows, names run in ascending
                // order.
                if (iCompare == 0)
                {
                    iCompare = y.sPlayer1.CompareTo(x.sPlayer1);
                }
                if (iCompare == 0)
                {
                    iCompare = y.sPlayer2.CompareTo(x.sPlayer2);
                }

                return iCompare;
            });

            // Turns the ascending sort into best-first order.
            mlRankingPlayers.Reverse();
           

            // The first numbering also records head-to-head ties. True means none were found, so
            // the ranks just set are final.
            if (SetRanking())
            {
                return mlRankingPlayers;
            }

            // Adds each recorded entry's wins to iHeadToHead, which the second sort then uses.
            HeadToHeadCalculation();

            // Same comparator as the first sort; only iHeadToHead has changed since then.
            mlRankingPlayers.Sort(delegate (CircuitRankingPlayer x, CircuitRankingPlayer y)
            {
                int iCompare = 0;
                if (bSortByAverage && iCompare == 0)
                {
                    iCompare = x.dAverage.CompareTo(y.dAverage);
                }
                if (iCompare == 0)
                {
                    iCompare = x.dScore.CompareTo(y.dScore);
                }
                if (iCompare == 0 && mcCircuit.iUseBuchholzPriority == 1)
                {
                    iCompare = x.dBuchholz.CompareTo(y.dBuchholz);
                }
                if (iCompare == 0 && mcCircuit.iCommonOpponentsScorePriority == 1)
                {
                    iCompare = x.dCommonOpponentsScore.CompareTo(y.dCommonOpponentsScore);
                }
                if (iCompare == 0 && mcCircuit.iHeadtoHeadMatchesPriority == 1)
                {
                    iCompare = x.iHeadToHead.CompareTo(y.iHeadToHead);
                }
                if (iCompare == 0 && mcCircuit.iUseBuchholzPriority == 2)
                {
                    iCompare = x.dBuchholz.CompareTo(y.dBuchholz);
                }
                if (iCompare == 0 && mcCircuit.iCommonOpponentsScorePriority == 2)
                {
                    iCompare = x.dCommonOpponentsScore.CompareTo(y.dCommonOpponentsScore);
                }
                if (iCompare == 0 && mcCircuit.iHeadtoHeadMatchesPriority == 2)
                {
                    iCompare = x.iHeadToHead.CompareTo(y.iHeadToHead);
                }
                if (iCompare == 0 && mcCircuit.iUseBuchholzPriority == 3)
                {
                    iCompare = x.dBuchholz.CompareTo(y.dBuchholz);
                }
                if (iCompare == 0 && mcCircuit.iCommonOpponentsScorePriority == 3)
                {
                    iCompare = x.dCommonOpponentsScore.CompareTo(y.dCommonOpponentsScore);
                }
                if (iCompare == 0 && mcCircuit.iHeadtoHeadMatchesPriority == 3)
                {
                    iCompare = x.iHeadToHead.CompareTo(y.iHeadToHead);
                }

                if (iCompare == 0)
                {
                    iCompare = x.dSubScore.CompareTo(y.dSubScore);
                }

                if (iCompare == 0)
                {
                    iCompare = y.sPlayer1.CompareTo(x.sPlayer1);
                }
                if (iCompare == 0)
                {
                    iCompare = y.sPlayer2.CompareTo(x.sPlayer2);
                }

                return iCompare;
            });

            mlRankingPlayers.Reverse();

            // Passing false skips the recording, so ties fall through to the Buchholz,
            // common-opponents, head-to-head or sub-score checks, and ranks are shared where those
            // match.
            SetRanking(false);

            return mlRankingPlayers;
        }

        /// <summary>
        /// Gives positions in list order and gives a shared rank to an entry that ties the one
        /// before it on every criterion checked. Rank 1 4 4 is possible, but never 1 4 3. The first
        /// entry has no entry before it, so it always keeps rank 1.
        /// </summary>
        private bool SetRanking(bool bHeadToHead = true)
        {
            bool bRet = true;
            int iLastRanking = 0;
            double dLastScore = 0;
            double dLastBuchholz = 0;
            double dLastOpponentsScore = 0;
            int iLastHeadToHead = 0;
            double dLastSubScore = 0;
            string sLastPlayer1LastName1 = string.Empty;
            string sLastPlayer1Name1 = string.Empty;
            string sLastPlayer1LastName2 = string.Empty;
            string sLastPlayer1Name2 = string.Empty;

            // Each entry first gets its position, and a tie with the previous entry copies that
            // entry's rank. Scores 10, 8, 8, 6 with no tie-break flags give ranks 1, 2, 2, 4. A
            // third 8 would also get 2, because each entry is compared only with the one just
            // before it.
            for (int i = 0; i < mlRankingPlayers.Count; i++)
            {
                mlRankingPlayers[i].iRanking = i + 1;
                if (i > 0 && mlRankingPlayers[i].dScore == dLastScore)
                {
                    // On the first pass this branch applies when head-to-head is on for pairs and
                    // any enabled Buchholz or common-opponents values are equal. Both entries are
                    // then recorded under their score and keep separate positions. Returning false
                    // makes GetRanking count head-to-head wins and number the list again.
                    if (mcCircuit.bAtPairs && mcCircuit.bHeadtoHeadMatches && bHeadToHead
                        && (!mcCircuit.bUseBuchholz || mlRankingPlayers[i].dBuchholz == dLastBuchholz)
                        && (!mcCircuit.bCommonOpponentsScore || mlRankingPlayers[i].dCommonOpponentsScore == dLastOpponentsScore))
                    {
                        HeadToHeadAdd(sLastPlayer1LastName1, sLastPlayer1Name1, sLastPlayer1LastName2, sLastPlayer1Name2, dLastScore);
                        HeadToHeadAdd(mlRankingPlayers[i].sLastName1, mlRankingPlayers[i].sName1, mlRankingPlayers[i].sLastName2, mlRankingPlayers[i].sName2, mlRankingPlayers[i].dScore);
                        bRet = false;
                    }
                    else if (mcCircuit.bUseBuchholz)
                    {
                        // With Buchholz on, only Buchholz decides a shared rank, plus the
                        // sub-score when bAlsoSubScores is set. Common opponents and head-to-head
                        // are not checked in this branch.
                        if (mlRankingPlayers[i].dBuchholz == dLastBuchholz)
                        {
                            if (mcCircuit.bAlsoSubScores)
                            {
                                if (mlRankingPlayers[i].dSubScore == dLastSubScore)
                                {
                                    mlRankingPlayers[i].iRanking = iLastRanking;
                                }
                            }
                            else
                            {
                                mlRankingPlayers[i].iRanking = iLastRanking;
                            }
                        }
                    }
                    else if (mcCircuit.bCommonOpponentsScore)
                    {
                        // Reached only with Buchholz off. The rank is shared when the
                        // common-opponent values match, plus the sub-score if bAlsoSubScores is
                        // set.
                        if (mlRankingPlayers[i].dCommonOpponentsScore == dLastOpponentsScore)
                        {
                            if (mcCircuit.bAlsoSubScores)
                            {
                                if (mlRankingPlayers[i].dSubScore == dLastSubScore)
                                {
                                    mlRankingPlayers[i].iRanking = iLastRanking;
                                }
                            }
                            else
                            {
                                mlRankingPlayers[i].iRanking = iLastRanking;
                            }
                        }
                    }
                    else if (mcCircuit.bAtPairs && mcCircuit.bHeadtoHeadMatches)
                    {
                        // Reached only on the second pass, because with both other tie-breaks off
                        // the first pass takes the recording branch. The rank is shared when the
                        // win counts match.
                        if (mlRankingPlayers[i].iHeadToHead == iLastHeadToHead)
                        {
                            if (mcCircuit.bAlsoSubScores)
                            {
                                if (mlRankingPlayers[i].dSubScore == dLastSubScore)
                                {
                                    mlRankingPlayers[i].iRanking = iLastRanking;
                                }
                            }
                            else
                            {
                                mlRankingPlayers[i].iRanking = iLastRanking;
                            }
                        }
                    }
                    else if (mcCircuit.bAlsoSubScores)
                    {
                        // With no tie-break enabled, the sub-score alone decides.
                        if (mlRankingPlayers[i].dSubScore == dLastSubScore)
                        {
                            mlRankingPlayers[i].iRanking = iLastRanking;
                        }
                    }
                    else
                    {
                        // An equal score with nothing else to compare always shares the rank.
                        mlRankingPlayers[i].iRanking = iLastRanking;
                    }
                }

                // Kept for the next entry's comparison, including the names HeadToHeadAdd needs
                // for the previous entry.
                iLastRanking = mlRankingPlayers[i].iRanking;
                dLastScore = mlRankingPlayers[i].dScore;
                dLastSubScore = mlRankingPlayers[i].dSubScore;
                sLastPlayer1LastName1 = mlRankingPlayers[i].sLastName1;
                sLastPlayer1Name1 = mlRankingPlayers[i].sName1;
                sLastPlayer1LastName2 = mlRankingPlayers[i].sLastName2;
                sLastPlayer1Name2 = mlRankingPlayers[i].sName2;

                dLastBuchholz = mlRankingPlayers[i].dBuchholz;
                dLastOpponentsScore = mlRankingPlayers[i].dCommonOpponentsScore;
                iLastHeadToHead = mlRankingPlayers[i].iHeadToHead;
            }

            return bRet;
        }

    #region Metodi per la classifica Buchholz

    /// <summary>
    /// Runs only with bUseBuchholz set. sNotes is appended to rather than reset on each call, and
    /// an entry left at -99999 gets no note.
    /// </summary>
    private void BuchholzCalculation()
        {
            if (!mcCircuit.bUseBuchholz) return;

            for (int i = 0; i < mlRankingPlayers.Count; i++)
            {
                mlRankingPlayers[i].dBuchholz = BuchholzPoints(mlRankingPlayers[i]);
                    if (mlRankingPlayers[i].dBuchholz> -99999)
                    {
                    mlRankingPlayers[i].sNotes += Properties.Resources.Buchholz + mlRankingPlayers[i].dBuchholz.ToString();
                }
            }
        }

        /// <summary>
        /// Builds, for every entry with crp's score, its list of distinct opponents from all game
        /// rows. It then sums the current scores of crp's own opponents and halves the total. The
        /// other entries' lists only affect the count used for the early return. Opponents scoring
        /// 10 and 6 give (10 + 6) / 2 = 8.
        /// </summary>
        private double BuchholzPoints(CircuitRankingPlayer crp)
        {
            Dictionary<CircuitRankingPlayer, Dictionary<CircuitRankingPlayer, double>> ddMatrix = new Dictionary<CircuitRankingPlayer, Dictionary<CircuitRankingPlayer, double>>();
            for (int i = 0; i < mlRankingPlayers.Count; i++)
            {
                // Includes crp itself, so the group always has at least one member.
                if (mlRankingPlayers[i].dScore == crp.dScore)
                {
                    CircuitRankingPlayer crpPlayers = new CircuitRankingPlayer();
                    crpPlayers.sLastName1 = mlRankingPlayers[i].sLastName1;
                    crpPlayers.sName1 = mlRankingPlayers[i].sName1;
                    crpPlayers.sLastName2 = mlRankingPlayers[i].sLastName2;
                    crpPlayers.sName2 = mlRankingPlayers[i].sName2;

                    Dictionary<CircuitRankingPlayer, double> ddOpponents = new Dictionary<CircuitRankingPlayer, double>();

                    CircuitGame cg = null;
                    CircuitGameScore cgs = null;
                    for (int j = 0; j < mcCircuit.lCircuitGames.Count; j++)
                    {
                        cg = mcCircuit.lCircuitGames[j];
                        for (int n = 0; n < cg.lCircuitGameScore.Count; n++)
                        {
                            cgs = cg.lCircuitGameScore[n];

                            CircuitRankingPlayer crpPlayers1 = new CircuitRankingPlayer();
                            crpPlayers1.sLastName1 = cgs.sLastName1;
                            crpPlayers1.sName1 = cgs.sName1;
                            crpPlayers1.sLastName2 = cgs.sLastName2;
                            crpPlayers1.sName2 = cgs.sName2;

                            CircuitRankingPlayer crpPlayers2 = new CircuitRankingPlayer();
                            crpPlayers2.sLastName1 = cgs.sOpponentLastName1;
                            crpPlayers2.sName1 = cgs.sOpponentName1;
                            crpPlayers2.sLastName2 = cgs.sOpponentLastName2;
                            crpPlayers2.sName2 = cgs.sOpponentName2;

                            // Takes only rows written with this entry as the row's own pair, in
                            // either member order.
                            if (CheckPair(crpPlayers1.sLastName1, crpPlayers1.sName1, crpPlayers1.sLastName2, crpPlayers1.sName2,
                                crpPlayers.sLastName1, crpPlayers.sName1, crpPlayers.sLastName2, crpPlayers.sName2))
                            {
                                // Each row gives a new object, so a repeated opponent is found by
                                // its names, in either order, and counts once.
                                bool bFound = false;
                                foreach (CircuitRankingPlayer crpOpponent in ddOpponents.Keys)
                                {
                                    bFound = bFound || CheckPair(crpOpponent.sLastName1, crpOpponent.sName1, crpOpponent.sLastName2, crpOpponent.sName2,
                                        crpPlayers2.sLastName1, crpPlayers2.sName1, crpPlayers2.sLastName2, crpPlayers2.sName2);
                                }
                                if (!bFound)
                                    ddOpponents.Add(crpPlayers2, 0);
                            }
                        }
                    }
                    ddMatrix.Add(crpPlayers, ddOpponents);
                }
            }
            // -99999 marks an entry whose score nobody else shares.
            if (ddMatrix.Count <= 1) return -99999;

            // crp comes from mlRankingPlayers with its own score, so a matching key exists.
            CircuitRankingPlayer crpPlayer1 = null;
            foreach (KeyValuePair<CircuitRankingPlayer, Dictionary<CircuitRankingPlayer, double>> pair in ddMatrix)
            {
                if (CheckPair(pair.Key.sLastName1, pair.Key.sName1, pair.Key.sLastName2, pair.Key.sName2,
                    crp.sLastName1, crp.sName1, crp.sLastName2, crp.sName2))
                {
                    crpPlayer1 = pair.Key;
                    break;
                }
            }
            double dBuchholz = 0;
            foreach (KeyValuePair<CircuitRankingPlayer, double> pair2 in ddMatrix[crpPlayer1])
            {
                dBuchholz += GetOpponentScore(pair2.Key);
            }

            return dBuchholz / 2;
        }

        /// <summary>
        /// Returns the score of the first entry whose names match the opponent's in either order.
        /// An opponent not in the ranking list counts as 0.
        /// </summary>
        private double GetOpponentScore(CircuitRankingPlayer crpOpponent)
        {
            for (int i = 0; i < mlRankingPlayers.Count; i++)
            {
                if (CheckPair(mlRankingPlayers[i].sLastName1, mlRankingPlayers[i].sName1, mlRankingPlayers[i].sLastName2, mlRankingPlayers[i].sName2,
                    crpOpponent.sLastName1, crpOpponent.sName1, crpOpponent.sLastName2, crpOpponent.sName2))
                {
                    return mlRankingPlayers[i].dScore;
                }
            }

            return 0;
        }
        #endregion

        #region Metodi per il calcolo del punteggio avversari in comune
        /// <summary>
        /// Runs only with bCommonOpponentsScore set, and appends to sNotes in the same way as the
        /// Buchholz step.
        /// </summary>
        private void CommonOpponentsScore()
        {
            if (!mcCircuit.bCommonOpponentsScore) return;

            for (int i = 0; i < mlRankingPlayers.Count; i++)
            {
                mlRankingPlayers[i].dCommonOpponentsScore = CommonOpponentsScorePoints(mlRankingPlayers[i]);
                if (mlRankingPlayers[i].dCommonOpponentsScore > -99999)
                {
                    mlRankingPlayers[i].sNotes += Properties.Resources.CommonComponentScore + mlRankingPlayers[i].dCommonOpponentsScore.ToString();
                }
            }
        }

        /// <summary>
        /// Gathers, for every entry with crp's score, one item per game row it played, valued at
        /// that row's own score. One of crp's items counts toward the total only if its opponent
        /// turns up often enough across the whole group. The resulting sum is halved.
        /// </summary>
        private double CommonOpponentsScorePoints(CircuitRankingPlayer crp)
        {
            Dictionary<CircuitRankingPlayer, Dictionary<CircuitRankingPlayer, double>> ddMatrix = new Dictionary<CircuitRankingPlayer, Dictionary<CircuitRankingPlayer, double>>();
            for (int i = 0; i < mlRankingPlayers.Count; i++)
            {
                if (mlRankingPlayers[i].dScore == crp.dScore)
                {
                    CircuitRankingPlayer crpPlayers = new CircuitRankingPlayer();
                    crpPlayers.sLastName1 = mlRankingPlayers[i].sLastName1;
                    crpPlayers.sName1 = mlRankingPlayers[i].sName1;
                    crpPlayers.sLastName2 = mlRankingPlayers[i].sLastName2;
                    crpPlayers.sName2 = mlRankingPlayers[i].sName2;

                    Dictionary<CircuitRankingPlayer, double> ddOpponents = new Dictionary<CircuitRankingPlayer, double>();

                    CircuitGame cg = null;
                    CircuitGameScore cgs = null;
                    for (int j = 0; j < mcCircuit.lCircuitGames.Count; j++)
                    {
                        cg = mcCircuit.lCircuitGames[j];
                        for (int n = 0; n < cg.lCircuitGameScore.Count; n++)
                        {
                            cgs = cg.lCircuitGameScore[n];

                            CircuitRankingPlayer crpPlayers1 = new CircuitRankingPlayer();
                            crpPlayers1.sLastName1 = cgs.sLastName1;
                            crpPlayers1.sName1 = cgs.sName1;
                            crpPlayers1.sLastName2 = cgs.sLastName2;
                            crpPlayers1.sName2 = cgs.sName2;

                            CircuitRankingPlayer crpPlayers2 = new CircuitRankingPlayer();
                            crpPlayers2.sLastName1 = cgs.sOpponentLastName1;
                            crpPlayers2.sName1 = cgs.sOpponentName1;
                            crpPlayers2.sLastName2 = cgs.sOpponentLastName2;
                            crpPlayers2.sName2 = cgs.sOpponentName2;

                            if (CheckPair(crpPlayers1.sLastName1, crpPlayers1.sName1, crpPlayers1.sLastName2, crpPlayers1.sName2,
                                crpPlayers.sLastName1, crpPlayers.sName1, crpPlayers.sLastName2, crpPlayers.sName2))
                            {
                                // Keys are new objects compared by reference, so a repeated
                                // opponent adds one item per row. An empty, single-space or
                                // non-numeric score counts as 0.
                                ddOpponents.Add(crpPlayers2, (string.IsNullOrEmpty(cgs.sScore) || cgs.sScore == " " || !double.TryParse(cgs.sScore, out double dOpponentScore)) ? 0 : dOpponentScore);
                            }
                        }
                    }
                    ddMatrix.Add(crpPlayers, ddOpponents);
                }
            }
            if (ddMatrix.Count <= 1) return -99999;

            CircuitRankingPlayer crpPlayer1 = null;
            foreach (KeyValuePair<CircuitRankingPlayer, Dictionary<CircuitRankingPlayer, double>> pair in ddMatrix)
            {
                if (CheckPair(pair.Key.sLastName1, pair.Key.sName1, pair.Key.sLastName2, pair.Key.sName2,
                    crp.sLastName1, crp.sName1, crp.sLastName2, crp.sName2))
                {
                    crpPlayer1 = pair.Key;
                    break;
                }
            }
            double dScore = 0;
            // For each of crp's items, counts how many items across all group lists, crp's own
            // included, name the same opponent in either member order.
            foreach (KeyValuePair<CircuitRankingPlayer, double> pair2 in ddMatrix[crpPlayer1])
            {
                int iCount = 0;
                foreach (KeyValuePair<CircuitRankingPlayer, Dictionary<CircuitRankingPlayer, double>> pair in ddMatrix)
                {
                    foreach (KeyValuePair<CircuitRankingPlayer, double> pair3 in pair.Value)
                    {
                        if (CheckPair(pair3.Key.sLastName1, pair3.Key.sName1, pair3.Key.sLastName2, pair3.Key.sName2, pair2.Key.sLastName1, pair2.Key.sName1, pair2.Key.sLastName2, pair2.Key.sName2))
                        {
                            ++iCount;
                        }
                    }
                }
                // This is integer division. In a group of two, 4 or 5 matching items give 2 and
                // pass, while 2 or 3 give 1 and do not.
                if (iCount / 2 == ddMatrix.Count)
                {
                    dScore += pair2.Value;
                }
            }

            // A group with no qualifying opponent gives 0.
            return dScore / 2;
        }
    #endregion

        #region Metodi in comune tra i calcoli
        /// <summary>
        /// True when both pairs have the same four names, or the same names with the two members
        /// swapped. The comparison is exact and case-sensitive, so two empty second members match.
        /// </summary>
        private bool CheckPair(string sPair1LastName1, string sPair1Name1, string sPair1LastName2, string sPair1Name2, string sPair2LastName1, string sPair2Name1, string sPair2LastName2, string sPair2Name2)
        {
            return ((sPair1LastName1 == sPair2LastName1 && sPair1Name1 == sPair2Name1 && sPair1LastName2 == sPair2LastName2 && sPair1Name2 == sPair2Name2)
                || (sPair1LastName1 == sPair2LastName2 && sPair1Name1 == sPair2Name2 && sPair1LastName2 == sPair2LastName1 && sPair1Name2 == sPair2Name1));
        }
    #endregion

        #region Metodi per il calcolo delle partite "scontro diretto"

        /// <summary>
        /// Adds an entry to the list for its score, creating the list on first use. The score is
        /// boxed as the Hashtable key, so equal doubles find the same list.
        /// </summary>
        private void HeadToHeadAdd(string sLastName1, string sName1, string sLastName2, string sName2, double dScore)
        {
            List<Pairs> lp = null;
            if (mhHeadToHead.Contains(dScore))
            {
                lp = (List<Pairs>)mhHeadToHead[dScore];
            }
            else
            {
                lp = new List<Pairs>();
                mhHeadToHead.Add(dScore, lp);
            }

            Pairs p1 = new Pairs();
            p1.sPair1LastName1 = sLastName1;
            p1.sPair1Name1 = sName1;
            p1.sPair1LastName2 = sLastName2;
            p1.sPair1Name2 = sName2;
            // An entry already present with the same Pair1(false) value is not added again. This
            // matters because in consecutive ties one entry is recorded first as the current entry
            // and then as the previous one.
            foreach (Pairs p in lp)
            {
                if (p.Pair1(false) == p1.Pair1(false)) return;
            }
            Pairs p2 = new Pairs();
            p2.sPair1LastName1 = sLastName1;
            p2.sPair1Name1 = sName1;
            p2.sPair1LastName2 = sLastName2;
            p2.sPair1Name2 = sName2;
            lp.Add(p2);
        }

        /// <summary>
        /// For each score group, totals each entry's wins over the other entries in that group. The
        /// total is added to the ranking entry whose first member has the same names.
        /// </summary>
        private void HeadToHeadCalculation()
        {
            // Called only after SetRanking has recorded ties, which needs bAtPairs and
            // bHeadtoHeadMatches both set.
            if (!mcCircuit.bAtPairs && !mcCircuit.bHeadtoHeadMatches) return;

            int iWins = 0;
            IDictionaryEnumerator myEnumerator = mhHeadToHead.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                List<Pairs> lp = (List<Pairs>)myEnumerator.Value;

                // lp and lp2 are the same list, so every entry is paired with every other entry in
                // its group; CheckPairs excludes the entry itself.
                List<Pairs> lp2 = (List<Pairs>)myEnumerator.Value;

                foreach (Pairs p1 in lp)
                {
                    // Reset for each entry, so only its sum over the group is added.
                    iWins = 0;
                    foreach (Pairs p2 in lp2)
                    {
                        if (CheckPairs(p1, p2))
                        {
                            iWins += HeadToHeadWins(p1, p2);
                        }
                    }

                    // Matching uses only the first member's names, and the loop stops at the first
                    // match.
                    for (int i = 0; i < mlRankingPlayers.Count; i++)
                    {
                        if (mlRankingPlayers[i].sLastName1 == p1.sPair1LastName1
                            && mlRankingPlayers[i].sName1 == p1.sPair1Name1)
                        {
                            mlRankingPlayers[i].iHeadToHead += iWins;
                            // Tests the running iHeadToHead. A value of 1 adds the single-match
                            // text, a higher value adds the counted text, and 0 adds no note.
                            if (mlRankingPlayers[i].iHeadToHead == 1)
                            {
                                if (string.IsNullOrEmpty(mlRankingPlayers[i].sNotes))
                                {
                                    mlRankingPlayers[i].sNotes = Properties.Resources.HeadToHeadMatch;
                                }
                                else
                                {
                                    mlRankingPlayers[i].sNotes += " - " + Properties.Resources.HeadToHeadMatch;
                                }
                            }
                            else if (mlRankingPlayers[i].iHeadToHead > 1)
                            {
                                if (string.IsNullOrEmpty(mlRankingPlayers[i].sNotes))
                                {
                                    mlRankingPlayers[i].sNotes = string.Format(Properties.Resources.HeadToHeadMatches, mlRankingPlayers[i].iHeadToHead);
                                }
                                else
                                {
                                    mlRankingPlayers[i].sNotes += " - " + string.Format(Properties.Resources.HeadToHeadMatches, mlRankingPlayers[i].iHeadToHead);
                                }
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Decides whether two recorded entries are compared. Without common opponents, any two
        /// different entries are compared. With it, both must also have equal score and
        /// common-opponents values, looked up by the first member's names; a name that is not found
        /// leaves 0.
        /// </summary>
        private bool CheckPairs(Pairs ps1, Pairs ps2)
        {
            if (ReferenceEquals(ps1, ps2)) return false;
            if (!mcCircuit.bCommonOpponentsScore) return true;
            double dScore1 = 0;
            double dCommonOpponentsScore1 = 0;
            double dScore2 = 0;
            double dCommonOpponentsScore2 = 0;

            for (int i = 0; i < mlRankingPlayers.Count; i++)
            {
                if (mlRankingPlayers[i].sLastName1 == ps1.sPair1LastName1
                    && mlRankingPlayers[i].sName1 == ps1.sPair1Name1)
                {
                    dScore1 = mlRankingPlayers[i].dScore;
                    dCommonOpponentsScore1 = mlRankingPlayers[i].dCommonOpponentsScore;
                }
                if (mlRankingPlayers[i].sLastName1 == ps2.sPair1LastName1
                    && mlRankingPlayers[i].sName1 == ps2.sPair1Name1)
                {
                    dScore2 = mlRankingPlayers[i].dScore;
                    dCommonOpponentsScore2 = mlRankingPlayers[i].dCommonOpponentsScore;
                }
            }

            return (dScore1 == dScore2 && dCommonOpponentsScore1 == dCommonOpponentsScore2);
        }

        /// <summary>
        /// Counts the games in which ps1's row scores strictly more than ps2's row against it. Each
        /// game is searched for ps1's row first, then for ps2's row in the same game; a game where
        /// either row is missing adds nothing. Scores 3 and 1 add 1, while 2 and 2 add 0.
        /// </summary>
        private int HeadToHeadWins(Pairs ps1, Pairs ps2)
        {
            CircuitGame cg = null;
            int iRet = 0;
            double dScore1 = 0;
            double dScore2 = 0;
            
            bool bFind = false;

            // p_1 and p2_1 hold the match as seen from each side, while p_2 and p2_2 are reused
            // for every row.
            Pairs p_1 = new Pairs();
            Pairs p_2 = new Pairs();
            Pairs p2_1 = new Pairs();
            Pairs p2_2 = new Pairs();

            p_1.sPair1LastName1 = ps1.sPair1LastName1;
            p_1.sPair1Name1 = ps1.sPair1Name1;
            p_1.sPair1LastName2 = ps1.sPair1LastName2;
            p_1.sPair1Name2 = ps1.sPair1Name2;
            p_1.sPair2LastName1 = ps2.sPair1LastName1;
            p_1.sPair2Name1 = ps2.sPair1Name1;
            p_1.sPair2LastName2 = ps2.sPair1LastName2;
            p_1.sPair2Name2 = ps2.sPair1Name2;

            p2_1.sPair1LastName1 = ps2.sPair1LastName1;
            p2_1.sPair1Name1 = ps2.sPair1Name1;
            p2_1.sPair1LastName2 = ps2.sPair1LastName2;
            p2_1.sPair1Name2 = ps2.sPair1Name2;
            p2_1.sPair2LastName1 = ps1.sPair1LastName1;
            p2_1.sPair2Name1 = ps1.sPair1Name1;
            p2_1.sPair2LastName2 = ps1.sPair1LastName2;
            p2_1.sPair2Name2 = ps1.sPair1Name2;

            CircuitGameScore cgs = null;
            CircuitGameScore cgs2 = null;
            for (int i = 0; i < mcCircuit.lCircuitGames.Count; i++)
            {
                cg = mcCircuit.lCircuitGames[i];
                bFind = false;
                for (int j = 0; j < cg.lCircuitGameScore.Count; j++)
                {
                    cgs = cg.lCircuitGameScore[j];
                    p_2.sPair1LastName1 = cgs.sLastName1;
                    p_2.sPair1Name1 = cgs.sName1;
                    p_2.sPair1LastName2 = cgs.sLastName2;
                    p_2.sPair1Name2 = cgs.sName2;
                    p_2.sPair2LastName1 = cgs.sOpponentLastName1;
                    p_2.sPair2Name1 = cgs.sOpponentName1;
                    p_2.sPair2LastName2 = cgs.sOpponentLastName2;
                    p_2.sPair2Name2 = cgs.sOpponentName2;

                    // Only the row written from ps1's side, with ps1's players in either order,
                    // counts as ps1's score.
                    if (p_2.Match(false) == p_1.Match(false)
                        && CheckPair(cgs.sLastName1, cgs.sName1, cgs.sLastName2, cgs.sName2, ps1.sPair1LastName1, ps1.sPair1Name1, ps1.sPair1LastName2, ps1.sPair1Name2)
                        )
                    {
                        // A blank, single-space or unparsable score is read as 0.
                        dScore1 = (string.IsNullOrEmpty(cgs.sScore) || cgs.sScore == " " || !double.TryParse(cgs.sScore, out double dValue1)) ? 0 : dValue1;
                        
                        for (int k = 0; k < cg.lCircuitGameScore.Count; k++)
                        {
                            cgs2 = cg.lCircuitGameScore[k];
                            p2_2.sPair1LastName1 = cgs2.sLastName1;
                            p2_2.sPair1Name1 = cgs2.sName1;
                            p2_2.sPair1LastName2 = cgs2.sLastName2;
                            p2_2.sPair1Name2 = cgs2.sName2;
                            p2_2.sPair2LastName1 = cgs2.sOpponentLastName1;
                            p2_2.sPair2Name1 = cgs2.sOpponentName1;
                            p2_2.sPair2LastName2 = cgs2.sOpponentLastName2;
                            p2_2.sPair2Name2 = cgs2.sOpponentName2;

                            if (p2_2.Match(false) == p2_1.Match(false)
                                && CheckPair(cgs2.sLastName1, cgs2.sName1, cgs2.sLastName2, cgs2.sName2, ps2.sPair1LastName1, ps2.sPair1Name1, ps2.sPair1LastName2, ps2.sPair1Name2)
                                )
                            {
                                dScore2 = (string.IsNullOrEmpty(cgs2.sScore) || cgs2.sScore == " " || !double.TryParse(cgs2.sScore, out double dValue2)) ? 0 : dValue2;
                                iRet += (dScore1 > dScore2 ? 1 : 0);
                                bFind = true;
                            }
                            // Once both rows are found the game is done, so one game adds at most
                            // 1.
                            if (bFind)
                            {
                                break;
                            }
                        }
                        if (bFind)
                        {
                            break;
                        }
                    }
                }
            }

            return iRet;
        }
        #endregion
    }
}
