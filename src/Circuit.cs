/*
 * Holds one circuit as it is saved to and loaded from XML. It carries descriptive data, the flags
 * and priorities that CircuitRanking reads to break ties, and the list of CircuitGame entries
 * whose score rows feed the ranking. The constructor and Clear both go through Initialize, so a
 * new circuit and a cleared one start from the same defaults.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galviren
{
    [XmlInclude(typeof(Game))] // enable polymorphism in circuit games
    [XmlRoot(ElementName = "CircuitStructure")]
    public class Circuit
    {
        // circuit data
        [XmlElement(ElementName = "Description")]
        public string sDescription { get; set; }
        [XmlElement(ElementName = "Year")]
        public int iYear { get; set; }
        [XmlElement(ElementName = "StartYear")]
        public int iStartYear { get; set; }
        [XmlElement(ElementName = "Status")]
        public string sStatus { get; set; }
        [XmlElement(ElementName = "MultipleGames")]
        public bool bMultipleGames { get; set; }
        [XmlElement(ElementName = "AtPairs")]
        public bool bAtPairs { get; set; }
        [XmlElement(ElementName = "AlsoSubScores")]
        public bool bAlsoSubScores { get; set; }
        [XmlElement(ElementName = "UseBuchholz")]
        public bool bUseBuchholz { get; set; }
        [XmlElement(ElementName = "CommonOpponentsScore")]
        public bool bCommonOpponentsScore { get; set; }
        [XmlElement(ElementName = "HeadtoHeadMatches")]
        public bool bHeadtoHeadMatches { get; set; }
        /// <summary>
        /// Priorities 1, 2 and 3 set the order in which CircuitRanking's sort tries the three
        /// tie-breaks. Within one priority value it tries Buchholz, then common opponents, then
        /// head-to-head. A value outside 1 to 3 leaves that tie-break out of the sort.
        /// </summary>
        [XmlElement(ElementName = "HeadtoHeadMatchesPriority")]
        public int iHeadtoHeadMatchesPriority { get; set; }
        [XmlElement(ElementName = "UseBuchholzPriority")]
        public int iUseBuchholzPriority { get; set; }
        [XmlElement(ElementName = "CommonOpponentsScorePriority")]
        public int iCommonOpponentsScorePriority { get; set; }
        [XmlElement(ElementName = "CircuitTotalRounds")]
        public int iCircuitTotalRounds { get; set; }
        [XmlElement(ElementName = "CircuitValidRounds")]
        public int iCircuitValidRounds { get; set; }
        [XmlElement(ElementName = "TwoParts")]
        public bool bTwoParts { get; set; }
        [XmlElement(ElementName = "TwoPartsWinner")]
        public bool bTwoPartsWinner { get; set; }

        // circuit games
        [XmlArray(ElementName = "Circuit")]
        [XmlArrayItem(ElementName = "CircuitGame")]
        public List<CircuitGame> lCircuitGames { get; set; }

        /// <summary>
        /// Sets every scalar field to its default but leaves lCircuitGames alone, so the callers
        /// create or empty the list themselves.
        /// </summary>
        private void Initialize()
        {
            sDescription = string.Empty;
            iYear = 0;
            iStartYear = 0;
            sStatus = Properties.Resources.StatusToPlay;
            bMultipleGames = false;
            bAtPairs = false;
            bAlsoSubScores = false;
            bUseBuchholz = false;
            bCommonOpponentsScore = false;
            bHeadtoHeadMatches = false;
            // Both round counts start at 1 rather than 0.
            iCircuitTotalRounds = 1;
            iCircuitValidRounds = 1;
            bTwoParts = false;
            bTwoPartsWinner = false;
            iHeadtoHeadMatchesPriority = 1;
            iUseBuchholzPriority = 1;
            iCommonOpponentsScorePriority = 1;
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor and builds the object through
        /// it first, so elements missing from a file keep these defaults.
        /// </summary>
        public Circuit()
        {
            Initialize();
            lCircuitGames = new List<CircuitGame>();
        }

        /// <summary>
        /// Empties the existing list instead of replacing it, so code holding a reference to
        /// lCircuitGames sees it emptied.
        /// </summary>
        public void Clear()
        {
            Initialize();
            lCircuitGames.Clear();
        }
    }
}
