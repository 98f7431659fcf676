/*
 * Collects statistics for one circuit across its events: how many entries each year had, the first
 * and last year, one record per match line-up keyed by Pairs.Match text, distinct players keyed by
 * the first player's full name, and win counts keyed by Pair1 text. AddYear drives most of it: it
 * bumps the yearly count, widens the circuit's year span and, through Pair, creates or finds the
 * line-up record and widens that record's span too. The leaders come from calling GetMaxWins first
 * and passing its result to GetMaxWinsPlayers.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Galviren
{
    public class CircuitCircuitStatistics
    {
        public CircuitData cdCircuit { get; set; }
        public bool bAtPairs { get; set; }
        public bool bMultipleGames { get; set; }
        public int iPlayed { get; set; }
        public int iFirstTime { get; set; }
        public int iLastTime { get; set; }

        public int iMatches { get; set; }
        public int iTotalPlayers { get; set; }
        public int iDistinctPlayers { get; set; }
        public int iMinMatchPlayers { get; set; }
        public int iMaxMatchPlayers { get; set; }

        /// <summary>
        /// Maps each Pairs.Match text to its CircuitCircuitPlayerStatistics; it is filled only
        /// through Pair, so an entry keeps the first Pairs object seen for that text.
        /// </summary>
        private Hashtable mhPlayer = new Hashtable();
        /// <summary>
        /// Used as a set of Pair1Player1 full names; the stored values are empty strings and are
        /// never read.
        /// </summary>
        private Hashtable mhPlayers = new Hashtable();
        /// <summary>
        /// Maps a year to how many AddYear calls named it.
        /// </summary>
        private Hashtable mhPresences = new Hashtable();
        /// <summary>
        /// Maps a Pair1 text to its win count, stored boxed.
        /// </summary>
        private Hashtable mhWinners = new Hashtable();

        public CircuitCircuitStatistics(bool bAtPairs = false, bool bMultipleGames = false)
        {
            cdCircuit = new CircuitData();
            this.bAtPairs = bAtPairs;
            this.bMultipleGames = bMultipleGames;
            iPlayed = 0;
            // 10000 and 0 are sentinels: the first AddYear replaces both, so before any call
            // iFirstTime is greater than iLastTime.
            iFirstTime = 10000;
            iLastTime = 0;
            iMatches = 0;
            iTotalPlayers = 0;
            iDistinctPlayers = 0;
            iMinMatchPlayers = 10000;
            iMaxMatchPlayers = 0;
        }
        /// <summary>
        /// Looks up or creates the record for the match text of pPair, such as "A &amp; B - C &amp;
        /// D"; it returns null only when all four names are blank, because Match is then empty.
        /// </summary>
        public CircuitCircuitPlayerStatistics Pair(Pairs pPair)
        {
            string sName = pPair.Match(false);

            if (string.IsNullOrEmpty(sName))
                return null;

            if (!mhPlayer.Contains(sName))
            {
                CircuitCircuitPlayerStatistics oPlayer = new CircuitCircuitPlayerStatistics();
                oPlayer.pPair = pPair;
                mhPlayer.Add(sName, oPlayer);
            }
            return (CircuitCircuitPlayerStatistics)mhPlayer[sName];
        }
        public void AddPlayers(Pairs pPair)
        {
            // Every call counts toward iTotalPlayers, but only a first-seen Pair1Player1 name
            // raises iDistinctPlayers, so three calls for one player give 3 and 1. A player with
            // both names blank still counts, under the key " ".
            iTotalPlayers += 1;

            if (mhPlayers.Contains(pPair.Pair1Player1(false)))
                return;

            mhPlayers.Add(pPair.Pair1Player1(false), string.Empty);
            iDistinctPlayers += 1;
        }
        public void AddWinner(Pairs ps)
        {
            // A Pair1 text seen for the first time starts at 0, so its first win stores 1; an
            // empty Pair1 text is counted like any other key.
            if (!mhWinners.Contains(ps.Pair1(false)))
                mhWinners.Add(ps.Pair1(false), 0);
            // Convert.ToInt16 throws OverflowException once a count passes 32767.
            int iWins = Convert.ToInt16(mhWinners[ps.Pair1(false)]);
            mhWinners[ps.Pair1(false)] = iWins += 1;
        }
        /// <summary>
        /// Scans every win count and returns the largest, or 0 when no win was recorded.
        /// </summary>
        public int GetMaxWins()
        {
            int iWins = 0;
            int iMax = 0;

            IDictionaryEnumerator ide = mhWinners.GetEnumerator();
            while (ide.MoveNext())
            {
                iWins = Convert.ToInt16(ide.Value);
                if (iWins > iMax)
                    iMax = iWins;
            }
            return iMax;
        }
        public int GetWinsCount()
        {
            return mhWinners.Count;
        }
        /// <summary>
        /// Keys in a Hashtable are already unique, so hAdded only repeats that guarantee. The list
        /// order follows hash order.
        /// </summary>
        public List<string> GetMaxWinsPlayers(int iMaxWins)
        {
            Hashtable hAdded = new Hashtable();
            List<string> lsPlayers = new List<string>();

            IDictionaryEnumerator ide = mhWinners.GetEnumerator();
            while (ide.MoveNext())
            {
                // Pass the value from GetMaxWins to get the leaders; a value that no count equals
                // returns an empty list.
                if ((Convert.ToInt16(ide.Value) == iMaxWins) && (!hAdded.Contains(ide.Key.ToString())))
                {
                    lsPlayers.Add(ide.Key.ToString());
                    hAdded.Add(ide.Key.ToString(), string.Empty);
                }
            }
            return lsPlayers;
        }
        /// <summary>
        /// pPair must name at least one player: otherwise Pair returns null and the span update
        /// below throws NullReferenceException.
        /// </summary>
        public void AddYear(Pairs pPair, int iYear)
        {
            int iPresences = 0;
            if (mhPresences.Contains(iYear))
                iPresences = Convert.ToInt16(mhPresences[iYear]);
            else
                mhPresences.Add(iYear, iPresences);
            // iPresences += 1 yields the new value, so the first call for a year stores 1 and the
            // second reads 1 and stores 2.
            mhPresences[iYear] = iPresences += 1;

            if (iYear < iFirstTime)
                iFirstTime = iYear;
            if (iYear > iLastTime)
                iLastTime = iYear;

            CircuitCircuitPlayerStatistics oPlayer = Pair(pPair);
            if (iYear < oPlayer.iFirstTime)
                oPlayer.iFirstTime = iYear;
            if (iYear > oPlayer.iLastTime)
                oPlayer.iLastTime = iYear;
        }
        /// <summary>
        /// Years never passed to AddYear report 0.
        /// </summary>
        public int GetPresences(int iYear)
        {
            if (mhPresences.Contains(iYear))
                return Convert.ToInt16(mhPresences[iYear]);
            else
                return 0;
        }
    }
}
