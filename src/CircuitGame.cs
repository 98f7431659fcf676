/*
 * Defines the XML shape of one game in a circuit and of its per-pair score rows. Each
 * CircuitGameScore row names a pair and the opposing pair, and holds the pair's score and
 * sub-score as text. CircuitRanking finds a pair's rows by those names and parses the score,
 * reading an empty, single-space or non-numeric score as 0.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galviren
{
    /// <summary>
    /// One pair's result in one game. CircuitRanking's head-to-head count looks for two such rows
    /// per game, one written from each side, and compares their scores.
    /// </summary>
    [XmlType(TypeName = "CircuitGameScore")]
    public class CircuitGameScore
    {
        [XmlElement(ElementName = "Name1")]
        public string sName1 { get; set; }
        [XmlElement(ElementName = "LastName1")]
        public string sLastName1 { get; set; }
        [XmlElement(ElementName = "Name2")]
        public string sName2 { get; set; }
        [XmlElement(ElementName = "LastName2")]
        public string sLastName2 { get; set; }
        [XmlElement(ElementName = "NorthSouth")]
        public bool bNorthSouth { get; set; }
        [XmlElement(ElementName = "Score")]
        public string sScore { get; set; }
        [XmlElement(ElementName = "SubScore")]
        public string sSubScore { get; set; }
        [XmlElement(ElementName = "OpponentName1")]
        public string sOpponentName1 { get; set; }
        [XmlElement(ElementName = "OpponentLastName1")]
        public string sOpponentLastName1 { get; set; }
        [XmlElement(ElementName = "OpponentName2")]
        public string sOpponentName2 { get; set; }
        [XmlElement(ElementName = "OpponentLastName2")]
        public string sOpponentLastName2 { get; set; }

        /// <summary>
        /// Strings start empty rather than null, so name comparisons in CircuitRanking see "" for a
        /// missing second member.
        /// </summary>
        public CircuitGameScore()
        {
            sName1 = string.Empty;
            sLastName1 = string.Empty;
            sName2 = string.Empty;
            sLastName2 = string.Empty;
            bNorthSouth = true;
            sScore = string.Empty;
            sSubScore = string.Empty;
            sOpponentName1 = string.Empty;
            sOpponentLastName1 = string.Empty;
            sOpponentName2 = string.Empty;
            sOpponentLastName2 = string.Empty;
        }
    }

    [XmlType(TypeName = "CircuitGame")]
    public class CircuitGame
    {
        // circuit game data
        [XmlElement(ElementName = "Name")]
        public string sName { get; set; }
        [XmlElement(ElementName = "Date")]
        public string sDate { get; set; }
        [XmlElement(ElementName = "Notes")]
        public string sNotes { get; set; }
        // circuit game scores
        [XmlArray(ElementName = "CircuitGame")]
        [XmlArrayItem(ElementName = "CircuitGameScore")]
        public List<CircuitGameScore> lCircuitGameScore { get; set; }

        /// <summary>
        /// Starts with empty strings and an empty score list, so code reading a game never meets a
        /// null list here.
        /// </summary>
        public CircuitGame()
        {
            sName = string.Empty;
            sDate = string.Empty;
            sNotes = string.Empty;
            lCircuitGameScore = new List<CircuitGameScore>();
        }
    }
}
