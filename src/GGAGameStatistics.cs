/*
 * Holds statistics gathered for one game: name, branch, play counts, first and last time, player
 * totals and extremes, winners and per-year lists. It only stores data; the constructor gives
 * every field an empty or zero starting value so callers can add to the collections at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Galviren
{
  /// <summary>
  /// Oggetto per la gestione delle statistiche per ciascun gioco.
  /// </summary>
  public class GGAGameStatistics
  {
    public string       sName { get; set; }
    public string       sBranch { get; set; }
    public int          iPlayed { get; set; }
    public int          iFirstTime { get; set; }
    public int          iLastTime { get; set; }
    public int          iTotalPlayers { get; set; }
    public int          iMaxPlayers { get; set; }
    public int          iMinPlayers { get; set; }
    /// <summary>
    /// Non-generic table: keys and values come back as object and must be cast by whoever reads
    /// them.
    /// </summary>
    public Hashtable    htWinners { get; set; }
    public List<int>    liGGAYears { get; set; }
    public List<int>    liPlayers { get; set; }

    public GGAGameStatistics()
    {
      this.sName         = String.Empty;
      this.sBranch       = String.Empty;
      this.iPlayed       = 0;
      this.iFirstTime    = 0;
      this.iLastTime     = 0;
      this.iTotalPlayers = 0;
      this.iMaxPlayers   = 0;
      this.iMinPlayers   = 0;
      this.htWinners     = new Hashtable();
      this.liGGAYears    = new List<int>();
      this.liPlayers     = new List<int>();
    }
  }
}
