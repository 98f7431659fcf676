/*
 * Describes the XmlSerializer shape of a GGA document: a Games list of Game elements, each with
 * Name and Branch text. The constructors give empty strings and an empty list in place of null.
 */
using System.Xml.Serialization;

namespace Galviren
{
    [XmlType("Game")]
    public class Game
    {
        [XmlElement("Name")]
        public string sName { get; set; }

        [XmlElement("Branch")]
        public string sBranch { get; set; }

        public Game()
        {
            sName = string.Empty;
            sBranch = string.Empty;
        }
    }
    [XmlRoot("GGA")]
    [XmlInclude(typeof(Game))]
    public class Games
    {
        [XmlArray("Games")]
        [XmlArrayItem("Game")]
        public System.Collections.Generic.List<Game> lGames { get; set; }

        public Games()
        {
            lGames = new System.Collections.Generic.List<Game>();
        }
    }
}
