using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galviren
{
  /// <summary>
  /// Oggetto per la gestione dei giocatori.
  /// </summary>
  [XmlRoot("Labyrinth"), XmlInclude(typeof(Player))]
  public class Players
  {
    /// <summary>
    /// Lista dei giocatori.
    /// </summary>
    [XmlArray("Players"), XmlArrayItem("Player")]
    public List<Player> lPlayers { get; set; }

    public Players()
    {
      // The list is created here so an empty file or one without a Players element still gives an
      // empty list, not null.
      this.lPlayers = new List<Player>();
    }
  }
}
