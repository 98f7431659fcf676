/*
 * Holds the general statistics across all GGAs: totals, distinct counts, and the highest and
 * lowest values for players per GGA, players per game, games and average players. Each extreme
 * value has a companion list, and the game-player extremes have a second list of strings, so one
 * value can be paired with several entries. The object only stores data; the constructor sets the
 * starting values.
 */
using System.Collections.Generic;

namespace Galviren
{
  /// <summary>
  /// Oggetto per la gestione delle statistiche generali.
  /// </summary>
  public class GGAGeneralStatistics
  {
    public int          iGGA { get; set; }
    public int          iTotalPlayers { get; set; }
    public int          iDistinctPlayers { get; set; }
    public int          iTotalGames { get; set; }
    public int          iDistinctGames { get; set; }
    public int          iBranchesWinners { get; set; }
    public int          iMaxGGAPlayers { get; set; }
    public List<int>    liMaxGGAPlayers { get; set; }
    public int          iMinGGAPlayers { get; set; }
    public List<int>    liMinGGAPlayers { get; set; }
    public int          iDistinctMaxGGAPlayers { get; set; }
    public List<int>    liDistinctMaxGGAPlayers { get; set; }
    public int          iDistinctMinGGAPlayers { get; set; }
    public List<int>    liDistinctMinGGAPlayers { get; set; }
    public int          iMaxGamePlayers { get; set; }
    public List<int>    liMaxGamePlayers { get; set; }
    /// <summary>
    /// Strings kept beside liMaxGamePlayers in a separate list, so keeping the two lists the same
    /// length and order is up to the code that fills them; the same holds for lsMinGamePlayersGame.
    /// </summary>
    public List<string> lsMaxGamePlayersGame { get; set; }
    public int          iMinGamePlayers { get; set; }
    public List<int>    liMinGamePlayers { get; set; }
    public List<string> lsMinGamePlayersGame { get; set; }
    public int          iMinGames { get; set; }
    public List<int>    liMinGames { get; set; }
    public int          iMaxGames { get; set; }
    public List<int>    liMaxGames { get; set; }
    /// <summary>
    /// The two average fields are double, unlike the integer extremes, so they keep fractional
    /// averages.
    /// </summary>
    public double       dMinAveragePlayers { get; set; }
    public List<int>    liMinAveragePlayers { get; set; }
    public double       dMaxAveragePlayers { get; set; }
    public List<int>    liMaxAveragePlayers { get; set; }

    public GGAGeneralStatistics()
    {
      this.iGGA                      = 0;
      this.iTotalPlayers             = 0;
      this.iDistinctPlayers          = 0;
      this.iTotalGames               = 0;
      this.iDistinctGames            = 0;
      this.iBranchesWinners          = 0;
      this.iMaxGGAPlayers            = 0;
      this.liMaxGGAPlayers           = new List<int>();
      // Minimum fields start at 10000 and maximum fields at 0, here and for every pair below, so a
      // new object reports these values until something assigns them; at that point they are not
      // real counts.
      this.iMinGGAPlayers            = 10000;
      this.liMinGGAPlayers           = new List<int>();
      this.iDistinctMaxGGAPlayers    = 0;
      this.liDistinctMaxGGAPlayers   = new List<int>();
      this.iDistinctMinGGAPlayers    = 10000;
      this.liDistinctMinGGAPlayers   = new List<int>();
      this.iMaxGamePlayers           = 0;
      this.liMaxGamePlayers          = new List<int>();
      this.lsMaxGamePlayersGame      = new List<string>();
      this.iMinGamePlayers           = 10000;
      this.liMinGamePlayers          = new List<int>();
      this.lsMinGamePlayersGame      = new List<string>();
      this.iMinGames                 = 10000;
      this.liMinGames                = new List<int>();
      this.iMaxGames                 = 0;
      this.liMaxGames                = new List<int>();
      this.dMinAveragePlayers        = 10000;
      this.liMinAveragePlayers       = new List<int>();
      this.dMaxAveragePlayers        = 0;
      this.liMaxAveragePlayers       = new List<int>();
    }
  }
}
