/*
 * Collects one player's or pair's record over many circuits: totals on the object itself and one
 * CircuitPlayerCircuitStatistics per circuit, keyed by circuit name and created on first use by
 * Circuit(CircuitData). Each Add method updates the totals and the matching circuit record
 * together, so both stay in step. AddRanking also keeps the best and worst ranking with the years,
 * and circuit names, where each happened, and it resets those lists when a new extreme appears.
 * Circuit(string) only reads, so it finds a circuit only after some Add call has passed that
 * circuit's CircuitData.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Galviren
{
    public class CircuitPlayerStatistics
    {
        public Pairs pPair { get; set; }
        public string sSuffix { get; set; }

        public bool bPair { get; set; }
        public bool bMale { get; set; }
        public bool bMixed { get; set; }

        public int iPresences { get; set; }
        public int iMatches { get; set; }

        public int iFirstPlaces { get; set; }
        public int iSecondPlaces { get; set; }
        public int iThirdPlaces { get; set; }

        public int iFirstTime { get; set; }
        public int iLastTime { get; set; }

        public int iBestRanking { get; set; }
        /// <summary>
        /// Maps a ranking to the list of years it was reached; hBestRankingCircuit holds the
        /// circuit names in the same positions. Because the lists are cleared whenever the best
        /// changes, each table holds at most one key, the current best.
        /// </summary>
        public Hashtable hBestRankingYear { get; set; }
        public Hashtable hBestRankingCircuit { get; set; }
        public int iWorstRanking { get; set; }
        public Hashtable hWorstRankingYear { get; set; }
        public Hashtable hWorstRankingCircuit { get; set; }

        /// <summary>
        /// Maps a circuit name to its CircuitPlayerCircuitStatistics.
        /// </summary>
        private Hashtable mhCircuit = new Hashtable();

        public CircuitPlayerStatistics()
        {
            pPair = new Pairs();
            bPair = false;
            bMale = true;
            bMixed = false;
            sSuffix = string.Empty;

            iPresences = 0;
            iMatches = 0;
            iFirstPlaces = 0;
            iSecondPlaces = 0;
            iThirdPlaces = 0;
            iFirstTime = 10000;
            iLastTime = 0;

            // Sentinels: the first AddRanking replaces 10000 as best and 0 as worst, so both then
            // equal that first ranking.
            iBestRanking = 10000;
            hBestRankingYear = new Hashtable();
            hBestRankingCircuit = new Hashtable();
            iWorstRanking = 0;
            hWorstRankingYear = new Hashtable();
            hWorstRankingCircuit = new Hashtable();
        }
        /// <summary>
        /// Read-only lookup: returns null for a null, empty or unknown name and never creates a
        /// record.
        /// </summary>
        public CircuitPlayerCircuitStatistics Circuit(string sName)
        {
            if ((!string.IsNullOrEmpty(sName)) && (mhCircuit.Contains(sName)))
                return (CircuitPlayerCircuitStatistics)mhCircuit[sName];

            return null;
        }
        /// <summary>
        /// Creates the record on first use and returns null when GetName is empty; the Add methods
        /// use the result directly, so their CircuitData must have a name.
        /// </summary>
        public CircuitPlayerCircuitStatistics Circuit(CircuitData cdCircuit)
        {
            string sName = cdCircuit.GetName();

            if (string.IsNullOrEmpty(sName))
                return null;

            if (!mhCircuit.Contains(sName))
            {
                CircuitPlayerCircuitStatistics oCircuit = new CircuitPlayerCircuitStatistics();
                oCircuit.cdCircuit = cdCircuit;
                mhCircuit.Add(sName, oCircuit);
            }
            return (CircuitPlayerCircuitStatistics)mhCircuit[sName];
        }
        public void AddPresences(CircuitData cdCircuit)
        {
            iPresences += 1;
            Circuit(cdCircuit).iPresences += 1;
        }
        public void AddMatches(CircuitData cdCircuit)
        {
            iMatches += 1;
            Circuit(cdCircuit).iMatches += 1;
        }
        public void AddYear(CircuitData cdCircuit, int iYear)
        {
            if (iYear < iFirstTime)
                iFirstTime = iYear;
            if (iYear > iLastTime)
                iLastTime = iYear;

            // Widens the circuit's own year span in the same way as the totals above.
            CircuitPlayerCircuitStatistics oCircuit = Circuit(cdCircuit);
            if (iYear < oCircuit.iFirstTime)
                oCircuit.iFirstTime = iYear;
            if (iYear > oCircuit.iLastTime)
                oCircuit.iLastTime = iYear;
        }
        public void AddScore(CircuitData cdCircuit, double dScore)
        {
            CircuitPlayerCircuitStatistics oCircuit = Circuit(cdCircuit);
            oCircuit.dScore += dScore;
        }
        public void AddScore(CircuitData cdCircuit, string sScore)
        {
            // Blank or non-numeric text is ignored; double.TryParse reads the text by the current
            // culture, so "12.5" gives 12.5 only where the dot is the decimal separator.
            if (string.IsNullOrEmpty(sScore.Trim()) || !double.TryParse(sScore, out double dScore))
                return;

            AddScore(cdCircuit, dScore);
        }
        public void AddRanking(CircuitData cdCircuit, int iRanking, double dScore, int iYear)
        {
            // Podium counters: only rankings 1, 2 and 3 add to them.
            iFirstPlaces += ((iRanking == 1) ? 1 : 0);
            iSecondPlaces += ((iRanking == 2) ? 1 : 0);
            iThirdPlaces += ((iRanking == 3) ? 1 : 0);
            // Worked trace with rankings 3 in 2018, 1 in 2019 and 3 in 2020: the first call sets
            // best and worst to 3, each with [2018]; the second clears best to 1 with [2019] and
            // leaves worst alone; the third matches worst, giving [2018, 2020].
            if (iRanking < iBestRanking)
            {
                hBestRankingYear.Clear();
                hBestRankingCircuit.Clear();
                iBestRanking = iRanking;
            }
            if (iRanking > iWorstRanking)
            {
                hWorstRankingYear.Clear();
                hWorstRankingCircuit.Clear();
                iWorstRanking = iRanking;
            }
            if (iRanking == iWorstRanking)
                AddYear(iRanking, iYear, hWorstRankingYear, cdCircuit.GetName(), hWorstRankingCircuit);
            if (iRanking == iBestRanking)
                AddYear(iRanking, iYear, hBestRankingYear, cdCircuit.GetName(), hBestRankingCircuit);

            CircuitPlayerCircuitStatistics oCircuit = Circuit(cdCircuit);
            oCircuit.iFirstPlaces += ((iRanking == 1) ? 1 : 0); 
            oCircuit.iSecondPlaces += ((iRanking == 2) ? 1 : 0);
            oCircuit.iThirdPlaces += ((iRanking == 3) ? 1 : 0);
            // dValidScore adds up only the scores passed with rankings, apart from the dScore that
            // AddScore accumulates.
            oCircuit.dValidScore += dScore;
            // The key is the first two characters of the suffix, padded with spaces, followed by
            // the year: suffix "A" and 2021 give "A 2021". Hashtable.Add throws ArgumentException
            // on a repeated key, so each circuit takes one ranking per suffix prefix and year.
            oCircuit.hRanking.Add(((cdCircuit.GetSuffix() + "  ").Substring(0, 2) + iYear.ToString()), iRanking);
            // The per-circuit extremes keep only years; no circuit list is needed because the
            // circuit is fixed.
            if (iRanking < oCircuit.iBestRanking)
            {
                oCircuit.hBestRanking.Clear();
                oCircuit.iBestRanking = iRanking;
            }
            if (iRanking > oCircuit.iWorstRanking)
            {
                oCircuit.hWorstRanking.Clear();
                oCircuit.iWorstRanking = iRanking;
            }
            if (iRanking == oCircuit.iWorstRanking)
                AddYear(iRanking, iYear, oCircuit.hWorstRanking);
            if (iRanking == oCircuit.iBestRanking)
                AddYear(iRanking, iYear, oCircuit.hBestRanking);
        }
        /// <summary>
        /// Appends iYear to the list under iRanking, creating the list if needed. When htCircuit is
        /// given, it appends sName to the matching list as well, so position i in both lists
        /// describes the same event.
        /// </summary>
        private void AddYear(int iRanking, int iYear, Hashtable htYear, string sName = "", Hashtable htCircuit = null)
        {
            List<int> lYear = null;
            if (htYear.Contains(iRanking))
                lYear = (List<int>)htYear[iRanking];
            else
            {
                lYear = new List<int>();
                htYear.Add(iRanking, lYear);
            }
            lYear.Add(iYear);

            if (htCircuit == null)
                return;

            List<string> lCircuit = null;
            if (htCircuit.Contains(iRanking))
                lCircuit = (List<string>)htCircuit[iRanking];
            else
            {
                lCircuit = new List<string>();
                htCircuit.Add(iRanking, lCircuit);
            }
            lCircuit.Add(sName);
        }
    }
}
