using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Galviren.Properties;

namespace Galviren
{
  /// <summary>
  /// Oggetto per la gestione dei playoff.
  /// </summary>
  [XmlType("WithdrawalPlayer")]
  public class WithdrawalPlayer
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

    public WithdrawalPlayer()
    {
      this.sName = String.Empty;
      this.sLastName = String.Empty;
    }
  }

  /// <summary>
  /// Oggetto per la gestione dei playoff.
  /// </summary>
  [XmlRoot("PlayoffStructure"), XmlInclude(typeof(Game))]
  public class Playoff
  {
    /// <summary>
    /// Anno di riferimento.
    /// </summary>
    [XmlElement("Year")]
    public int     iYear { get; set; }

    /// <summary>
    /// Anno di tiferimento.
    /// </summary>
    [XmlElement("StartYear")]
    public int     iStartYear { get; set; }

    /// <summary>
    /// Lista delle partite dei playoff.
    /// </summary>
    [XmlArray("Playoff"), XmlArrayItem("PlayoffGame")]
    public List<GGAGame>   lPlayoffGames     { get; set; }

    /// <summary>
    /// Lista dei ritirati dl playoff.
    /// </summary>
    [XmlArray("Withdrawal"), XmlArrayItem("WithdrawalPlayer")]
    public List<WithdrawalPlayer> lWithdrawalPlayers { get; set; }

    /// <summary>
    /// Inizializza l'oggetto.
    /// </summary>
    private void Initialize()
    {
      // Only the years are reset here; the lists are created once in the constructor and emptied
      // by ClearFinal, never replaced.
      this.iYear = 0;
      this.iStartYear = 0;
    }

    public Playoff()
    {
      this.Initialize();
      this.lPlayoffGames = new List<GGAGame>();
      this.lWithdrawalPlayers = new List<WithdrawalPlayer>();
    }

    /// <summary>
    /// Cancella tutti i dati dell'oggetto.
    /// </summary>
    public void Clear()
    {
      this.Initialize();

      // Clear resets the years and then empties the lists; ClearFinal alone keeps the years.
      this.ClearFinal();
    }

    /// <summary>
    /// Cancella i dati dei playoff mantenendo l'anno di riferimento.
    /// </summary>
    public void ClearFinal()
    {
      this.lPlayoffGames.Clear();

      this.lWithdrawalPlayers.Clear();
    }
  }
}
