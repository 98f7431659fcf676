/*
 * Holds the first and last names of the four players in two pairs, plus a north-south flag per
 * pair, and builds text keys from them. Each player text is "LastName Name" or the last name
 * alone. Pair1 and Pair2 join a pair's two players with " & ", and Match joins the two pair texts
 * with " - ". Each join puts the lower text first under string.Compare, using current-culture
 * rules, so the key does not depend on seat order. These keys index the Hashtables in
 * CircuitCircuitStatistics.
 */
using System;
using System.Xml.Serialization;

namespace Galviren
{
    public class Pairs
    {
        public bool bPair1NorthSouth { get; set; }
        public string sPair1Name1 { get; set; }
        public string sPair1LastName1 { get; set; }
        public string sPair1Name2 { get; set; }
        public string sPair1LastName2 { get; set; }
        public bool bPair2NorthSouth { get; set; }
        public string sPair2Name1 { get; set; }
        public string sPair2LastName1 { get; set; }
        public string sPair2Name2 { get; set; }
        public string sPair2LastName2 { get; set; }

        public Pairs()
        {
            bPair1NorthSouth = true;
            sPair1Name1 = string.Empty;
            sPair1LastName1 = string.Empty;
            sPair1Name2 = string.Empty;
            sPair1LastName2 = string.Empty;
            // Pair 2 starts on the opposite side to pair 1; setting one flag later does not change
            // the other.
            bPair2NorthSouth = !bPair1NorthSouth;
            sPair2Name1 = string.Empty;
            sPair2LastName1 = string.Empty;
            sPair2Name2 = string.Empty;
            sPair2LastName2 = string.Empty;
        }
        /// <summary>
        /// With both names empty, the full form returns " ", which is why Pair1 trims before
        /// testing for blank.
        /// </summary>
        public string Pair1Player1(bool bLastnameOnly = false)
        {
            if (bLastnameOnly)
                return sPair1LastName1;
            else
                return (sPair1LastName1 + " " + sPair1Name1);
        }
        public string Pair1Player2(bool bLastnameOnly = false)
        {
            if (bLastnameOnly)
                return sPair1LastName2;
            else
                return (sPair1LastName2 + " " + sPair1Name2);
        }
        public string Pair2Player1(bool bLastnameOnly = false)
        {
            if (bLastnameOnly)
                return sPair2LastName1;
            else
                return (sPair2LastName1 + " " + sPair2Name1);
        }
        public string Pair2Player2(bool bLastnameOnly = false)
        {
            if (bLastnameOnly)
                return sPair2LastName2;
            else
                return (sPair2LastName2 + " " + sPair2Name2);
        }
        /// <summary>
        /// Players "Zeta B" and "Alfa C" give "Alfa C &amp; Zeta B" whichever seat each holds. If
        /// one player is blank, the other's text is returned alone and untrimmed; if both are
        /// blank, the result is empty.
        /// </summary>
        public string Pair1(bool bLastnameOnly = false)
        {
            if (string.IsNullOrEmpty(Pair1Player1(bLastnameOnly).Trim()) && string.IsNullOrEmpty(Pair1Player2(bLastnameOnly).Trim()))
                return string.Empty;
            else if (string.IsNullOrEmpty(Pair1Player1(bLastnameOnly).Trim()))
                return Pair1Player2(bLastnameOnly);
            else if (string.IsNullOrEmpty(Pair1Player2(bLastnameOnly).Trim()))
                return Pair1Player1(bLastnameOnly);

            else if (string.Compare(Pair1Player1(bLastnameOnly), Pair1Player2(bLastnameOnly)) > 0)
                return (Pair1Player2(bLastnameOnly) + " & " + Pair1Player1(bLastnameOnly));
            else
                return (Pair1Player1(bLastnameOnly) + " & " + Pair1Player2(bLastnameOnly));
        }
        /// <summary>
        /// Same rules as Pair1, applied to the second pair's players.
        /// </summary>
        public string Pair2(bool bLastnameOnly = false)
        {
            if (string.IsNullOrEmpty(Pair2Player1(bLastnameOnly).Trim()) && string.IsNullOrEmpty(Pair2Player2(bLastnameOnly).Trim()))
                return string.Empty;
            else if (string.IsNullOrEmpty(Pair2Player1(bLastnameOnly).Trim()))
                return Pair2Player2(bLastnameOnly);
            else if (string.IsNullOrEmpty(Pair2Player2(bLastnameOnly).Trim()))
                return Pair2Player1(bLastnameOnly);

            else if (string.Compare(Pair2Player1(bLastnameOnly), Pair2Player2(bLastnameOnly)) > 0)
                return (Pair2Player2(bLastnameOnly) + " & " + Pair2Player1(bLastnameOnly));
            else
                return (Pair2Player1(bLastnameOnly) + " & " + Pair2Player2(bLastnameOnly));
        }
        /// <summary>
        /// Orders the two pair texts in the same way, so "Alfa C &amp; Zeta B" and "Beta D &amp;
        /// Gamma E" join as "Alfa C &amp; Zeta B - Beta D &amp; Gamma E" in either seating. The
        /// result is empty only when all four players are blank.
        /// </summary>
        public string Match(bool bLastnameOnly = false)
        {
            if (string.IsNullOrEmpty(Pair1(bLastnameOnly).Trim()) && string.IsNullOrEmpty(Pair2(bLastnameOnly).Trim()))
                return string.Empty;
            else if (string.IsNullOrEmpty(Pair1(bLastnameOnly).Trim()))
                return Pair2(bLastnameOnly);
            else if (string.IsNullOrEmpty(Pair2(bLastnameOnly).Trim()))
                return Pair1(bLastnameOnly);

            else if (string.Compare(Pair1(bLastnameOnly), Pair2(bLastnameOnly)) > 0)
                return (Pair2(bLastnameOnly) + " - " + Pair1(bLastnameOnly));
            else
                return (Pair1(bLastnameOnly) + " - " + Pair2(bLastnameOnly));
        }
    }
}
