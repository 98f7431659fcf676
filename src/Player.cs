using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Galviren.Properties;

namespace Galviren
{
  /// <summary>
  /// Oggetto per la gestione dei giocatori.
  /// </summary>
  [XmlType("Player")]
  public class Player
  {
    /// <summary>
    /// Nome del giocatore.
    /// </summary>
    [XmlElement("Name")]
    public string sName { get; set; }

    /// <summary>
    /// Cognome del giocatore.
    /// </summary>
    [XmlElement("LastName")]
    public string sLastName { get; set; }

    /// <summary>
    /// Flag per indicare se il giocatore è maschio
    /// </summary>
    [XmlElement("Man")]
    public bool bMan { get; set; }

    /// <summary>
    /// Flag per indicare se il giocatore è disabilitato.
    /// </summary>
    [XmlElement("Disabled")]
    public bool bDisabled { get; set; }

    /// <summary>
    /// Flag per indicare se il giocatore sarà nascosto negli elenchi dove compare la maggioranza dei giocatori.
    /// </summary>
    [XmlElement("Hidden")]
    public bool bHidden { get; set; }

    /// <summary>
    /// New players default to male, enabled and visible; XML deserialization starts from these
    /// values for any missing element.
    /// </summary>
    public Player()
    {
      this.sName     = String.Empty;
      this.sLastName = String.Empty;
      this.bMan      = true;
      this.bDisabled = false;
      this.bHidden   = false;
    }
  }
}
