/*
 * Holds per-entry values for circuit rankings. CircuitScore is a plain accumulator of score,
 * sub-score, positive sub-score and games played. CircuitRankingPlayer is one ranked entry with up
 * to two members. CircuitRanking matches it to game rows by the name and last-name fields, uses
 * sPlayer1 and sPlayer2 only as the final sort keys, and writes its ranking and tie-break fields.
 */
using System.Collections.Generic;

namespace Galviren
{
    public class CircuitScore
    {
        public double dScore { get; set; }
        public double dSubScore { get; set; }
        public double dPositiveSubScore { get; set; }
        public int iPlayed { get; set; }

        public CircuitScore()
        {
            dScore = 0;
            dSubScore = 0;
            dPositiveSubScore = 0;
            iPlayed = 0;
        }
    }

    public class CircuitRankingPlayer
    {
        public int iRanking { get; set; }
        public int iPresence { get; set; }
        public string sName1 { get; set; }
        public string sLastName1 { get; set; }
        public string sPlayer1 { get; set; }
        public string sName2 { get; set; }
        public string sLastName2 { get; set; }
        public string sPlayer2 { get; set; }
        public bool bMale { get; set; }
        public bool bMixed { get; set; }
        public double dScore { get; set; }
        public double dSubScore { get; set; }
        public double dAverage { get; set; }
        public double dTotalScore { get; set; }
        public double dTotalSubScore { get; set; }
        public string sNotes { get; set; }
        public double dBuchholz { get; set; }
        public double dCommonOpponentsScore { get; set; }
        /// <summary>
        /// CircuitRanking adds to iHeadToHead and appends to sNotes rather than setting them, so
        /// both rely on starting at 0 and empty.
        /// </summary>
        public int iHeadToHead { get; set; }
        public List<double> ldDiscardedScores { get; set; }

        public CircuitRankingPlayer()
        {
            // Left null rather than an empty list, so readers must check for null.
            ldDiscardedScores = null;
            sName1 = string.Empty;
            sLastName1 = string.Empty;
            sPlayer1 = string.Empty;
            sName2 = string.Empty;
            sLastName2 = string.Empty;
            sPlayer2 = string.Empty;
            dScore = 0;
            dSubScore = 0;
            dAverage = 0;
            dTotalScore = 0;
            dTotalSubScore = 0;
            iRanking = 0;
            iPresence = 0;
            bMale = true;
            bMixed = false;
            sNotes = string.Empty;
            dBuchholz = 0;
            dCommonOpponentsScore = 0;
            iHeadToHead = 0;
        }
    }
}
