/*
 * Builds a circuit ranking from per-game score rows. CalculateScore gathers every row of every
 * circuit game into one list of round slots per player, or per pair when the circuit is played at
 * pairs. It then adds up each list's best rounds and gives CircuitRanking one CircuitRankingPlayer
 * per entry, which returns the ordered list. The three hashtables share one key per entry and stay
 * filled after the call, so GetScores finds data only once CalculateScore has run. SearchMale
 * reads the Players roster to set each entry's gender.
 */
using System.Collections;
using System.Collections.Generic;

namespace Galviren
{
    public class CalculateCircuitRanking
    {
        private Players mcPlayers;
        private Circuit mcCircuit;
        /// <summary>
        /// Key is "LastName Name", or both people's names in pairs mode. The value holds
        /// iCircuitTotalRounds CircuitScore slots, where slot i belongs to game i.
        /// </summary>
        private Hashtable mhPlayers = new Hashtable();
        /// <summary>
        /// Name fields of the first person behind each mhPlayers key, copied from the row that
        /// first created that key.
        /// </summary>
        private Hashtable mhPlayersData1 = new Hashtable();
        /// <summary>
        /// Name fields of the second person for the same key; in single mode these come from the
        /// row's second-name columns.
        /// </summary>
        private Hashtable mhPlayersData2 = new Hashtable();

        public CalculateCircuitRanking(Players cPlayers, Circuit cCircuit)
        {
            mcCircuit = cCircuit;
            mcPlayers = cPlayers;
        }

        /// <summary>
        /// bSortByAverage is passed unchanged to CircuitRanking.GetRanking, which chooses the final
        /// order.
        /// </summary>
        public List<CircuitRankingPlayer> CalculateScore(bool bSortByAverage = false)
        {
            string sKey = string.Empty;
            List<CircuitScore> lPositions = null;

            for (int i = 0; i < mcCircuit.lCircuitGames.Count; i++)
            {
                foreach (CircuitGameScore cCircuitGameScore in mcCircuit.lCircuitGames[i].lCircuitGameScore)
                {
                    if (mcCircuit.bAtPairs)
                    {
                        sKey = cCircuitGameScore.sLastName1 + " " + cCircuitGameScore.sName1 + " " + cCircuitGameScore.sLastName2 + " " + cCircuitGameScore.sName2;
                        // The same pair entered in the other order adds to the list already built.
                        string sMirroredKey = cCircuitGameScore.sLastName2 + " " + cCircuitGameScore.sName2 + " " + cCircuitGameScore.sLastName1 + " " + cCircuitGameScore.sName1;
                        if (mhPlayers.Contains(sMirroredKey))
                            sKey = sMirroredKey;
                    }
                    else
                        sKey = cCircuitGameScore.sLastName1 + " " + cCircuitGameScore.sName1;

                    if (mhPlayers.Contains(sKey))
                        lPositions = (List<CircuitScore>)mhPlayers[sKey];
                    else
                    {
                        // A new entry starts with one slot per circuit round. A game the entry did
                        // not play leaves its slot as constructed, while a played slot gets
                        // iPlayed 1 and so sorts ahead.
                        lPositions = new List<CircuitScore>();
                        for (int j = 0; j < mcCircuit.iCircuitTotalRounds; j++)
                        {
                            CircuitScore cCircuitScorePosition = new CircuitScore();
                            lPositions.Add(cCircuitScorePosition);
                        }
                        mhPlayers.Add(sKey, lPositions);

                        Player cPlayer1 = new Player();
                        cPlayer1.sLastName = cCircuitGameScore.sLastName1;
                        cPlayer1.sName = cCircuitGameScore.sName1;
                        mhPlayersData1.Add(sKey, cPlayer1);

                        Player cPlayer2 = new Player();
                        cPlayer2.sLastName = cCircuitGameScore.sLastName2;
                        cPlayer2.sName = cCircuitGameScore.sName2;
                        mhPlayersData2.Add(sKey, cPlayer2);
                    }

                    // The slot is indexed by game, so there must be no more games than
                    // iCircuitTotalRounds. Null, empty or a single space counts as 0. Other text
                    // is parsed with the current culture, and counts as 0 if it is no number. If
                    // the same key appears twice in one game, the last row wins.
                    lPositions[i].dScore = string.IsNullOrEmpty(cCircuitGameScore.sScore) || cCircuitGameScore.sScore == " " || !double.TryParse(cCircuitGameScore.sScore, out double dScore) ? 0 : dScore;
                    lPositions[i].dSubScore = string.IsNullOrEmpty(cCircuitGameScore.sSubScore) || cCircuitGameScore.sSubScore == " " || !double.TryParse(cCircuitGameScore.sSubScore, out double dSubScore) ? 0 : dSubScore;
                    // Adding a constant keeps the order of sub-scores: -5 and 3 become 99995 and
                    // 100003.
                    lPositions[i].dPositiveSubScore = 100000 + lPositions[i].dSubScore; // gestion pour le tri
                    lPositions[i].iPlayed = 1;
                }
            }

            // Hashtable enumeration has no fixed order, so entries reach mlRankingPlayers in an
            // arbitrary order, and only GetRanking sorts them.
            IDictionaryEnumerator cHashEnumerator = mhPlayers.GetEnumerator();
            double dTotalScore = 0;
            double dPlayerScore = 0;
            double dTotalSubScore = 0;
            double dPlayerSubScore = 0;
            List<double> ldDiscardedScores = new List<double>();
            int iNbParticipation = 0;
            string sPlayer1 = string.Empty;
            string sPlayer2 = string.Empty;
            CircuitRanking cCircuitRanking = new CircuitRanking(mcCircuit);
            CircuitRankingPlayer cCircuitRankingPlayer = null;
            Hashtable hPlayersDone = new Hashtable();

            while (cHashEnumerator.MoveNext())
            {
                sKey = cHashEnumerator.Key.ToString();
                Player cPlayer1 = (Player)mhPlayersData1[sKey];
                Player cPlayer2 = (Player)mhPlayersData2[sKey];

                // In pairs mode, a pair whose mirrored key was already ranked is skipped. The same
                // two people entered in the other order share one entry, built above.
                if (!mcCircuit.bAtPairs || !hPlayersDone.Contains(cPlayer2.sLastName + " " + cPlayer2.sName + " " + cPlayer1.sLastName + " " + cPlayer1.sName))
                {
                    lPositions = (List<CircuitScore>)cHashEnumerator.Value;

                    // tris
                    List<CircuitScore> lPositionsSorted = new List<CircuitScore>(lPositions);
                    // Sorts a copy in descending order: played slots first, then higher dScore,
                    // then higher sub-score. This keeps lPositions in game order, because
                    // GetScores returns that list.
                    lPositionsSorted.Sort((x, y) =>
                    {
                        int iRes = 0;
                        if (iRes == 0)
                            iRes = y.iPlayed.CompareTo(x.iPlayed);
                        if (iRes == 0)
                            iRes = y.dScore.CompareTo(x.dScore);
                        if (iRes == 0)
                            iRes = y.dPositiveSubScore.CompareTo(x.dPositiveSubScore);

                        return iRes;
                    });

                    dTotalScore = 0;
                    dPlayerScore = 0;
                    iNbParticipation = 0;
                    dTotalSubScore = 0;
                    dPlayerSubScore = 0;
                    ldDiscardedScores.Clear();
                    // The first iCircuitValidRounds sorted slots count toward the score, and the
                    // rest are recorded as discarded. With 5 rounds, 3 valid and scores 10, 8, 6,
                    // 4 and one unplayed, dPlayerScore is 24, dTotalScore is 28 and the discarded
                    // scores are 4 and the unplayed slot's score.
                    for (int i = 0; i < lPositions.Count; i++)
                    {
                        dTotalScore += lPositionsSorted[i].dScore;
                        dTotalSubScore += lPositionsSorted[i].dSubScore;
                        if (i < mcCircuit.iCircuitValidRounds)
                        {
                            // A kept round counts as a participation only if its score or
                            // sub-score is non-zero, so a kept round of 0 and 0 does not lower the
                            // average.
                            if (lPositionsSorted[i].dScore != 0 || lPositionsSorted[i].dSubScore != 0)
                                iNbParticipation++;
                            dPlayerScore += lPositionsSorted[i].dScore;
                            dPlayerSubScore += lPositionsSorted[i].dSubScore;
                        }
                        else
                            ldDiscardedScores.Add(lPositionsSorted[i].dScore);
                    }

                    cCircuitRankingPlayer = new CircuitRankingPlayer();
                    if (mcCircuit.bAtPairs)
                    {
                        sPlayer1 = cPlayer1.sLastName + " " + cPlayer1.sName;
                        sPlayer2 = cPlayer2.sLastName + " " + cPlayer2.sName;

                        // pour ordonner les noms d'une même paire pour ignorer l'ordre 
                        // si les noms sont identiques mais pas toujours dans le même ordre
                        if (string.Compare(sPlayer1, sPlayer2) > 0)
                        {
                            cCircuitRankingPlayer.sPlayer1 = sPlayer2;
                            cCircuitRankingPlayer.sPlayer2 = sPlayer1;
                            cCircuitRankingPlayer.sLastName1 = cPlayer2.sLastName;
                            cCircuitRankingPlayer.sName1 = cPlayer2.sName;
                            cCircuitRankingPlayer.sLastName2 = cPlayer1.sLastName;
                            cCircuitRankingPlayer.sName2 = cPlayer1.sName;
                        }
                        else
                        {
                            cCircuitRankingPlayer.sPlayer1 = sPlayer1;
                            cCircuitRankingPlayer.sPlayer2 = sPlayer2;
                            cCircuitRankingPlayer.sLastName1 = cPlayer1.sLastName;
                            cCircuitRankingPlayer.sName1 = cPlayer1.sName;
                            cCircuitRankingPlayer.sLastName2 = cPlayer2.sLastName;
                            cCircuitRankingPlayer.sName2 = cPlayer2.sName;
                        }

                        // If the two people differ, the pair is flagged bMixed and bMale is left
                        // as constructed. Otherwise bMale takes their shared value.
                        bool bMale1 = SearchMale(cPlayer1.sLastName, cPlayer1.sName);
                        bool bMale2 = SearchMale(cPlayer2.sLastName, cPlayer2.sName);
                        if (bMale1 != bMale2)
                            cCircuitRankingPlayer.bMixed = true;
                        else
                            cCircuitRankingPlayer.bMale = bMale1;

                        // Stored in entry order, not sorted order, so the mirrored-name check
                        // above matches it when the reversed pair comes up later.
                        hPlayersDone.Add(sPlayer1 + " " + sPlayer2, string.Empty);
                    }
                    else
                    {
                        cCircuitRankingPlayer.sLastName1 = cPlayer1.sLastName;
                        cCircuitRankingPlayer.sName1 = cPlayer1.sName;
                        cCircuitRankingPlayer.sPlayer1 = cPlayer1.sLastName + " " + cPlayer1.sName;
                        cCircuitRankingPlayer.bMale = SearchMale(cPlayer1.sLastName, cPlayer1.sName);
                    }

                    cCircuitRankingPlayer.dScore = dPlayerScore;
                    cCircuitRankingPlayer.dTotalScore = dTotalScore;
                    cCircuitRankingPlayer.ldDiscardedScores = new List<double>(ldDiscardedScores);
                    // Divides by counted participations, not by valid rounds: 24 points over 3
                    // non-empty kept rounds gives 8, and with no participation the average is 0.
                    cCircuitRankingPlayer.dAverage = iNbParticipation > 0 ? dPlayerScore / iNbParticipation : 0;

                    cCircuitRankingPlayer.dSubScore = dPlayerSubScore;
                    cCircuitRankingPlayer.dTotalSubScore = dTotalSubScore;

                    cCircuitRanking.mlRankingPlayers.Add(cCircuitRankingPlayer);
                }
            }

            return cCircuitRanking.GetRanking(bSortByAverage);
        }

        /// <summary>
        /// Builds a single-mode key only. In pairs mode the keys hold both people's names, so a
        /// lookup by one person returns null. On a match it returns the stored list itself, in game
        /// order.
        /// </summary>
        public List<CircuitScore> GetScores(string sLastName, string sName)
        {
            string sKey = sLastName + " " + sName;
            if (mhPlayers.Contains(sKey))
                return (List<CircuitScore>)mhPlayers[sKey];
            else
                return null;
        }

        /// <summary>
        /// Returns bMan of the first roster player whose last name and name both match exactly. A
        /// name missing from the roster counts as male.
        /// </summary>
        private bool SearchMale(string sLastName, string sName)
        {
            foreach (Player cPlayer in mcPlayers.lPlayers)
                if (cPlayer.sLastName == sLastName && cPlayer.sName == sName)
                    return cPlayer.bMan;

            return true;
        }
    }
}
