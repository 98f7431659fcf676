/*
 * Holds one player's history over the GGAs: presences, first and last GGA, per-year lists, and the
 * best and worst ranking for the GGA and for each of the four King rankings. Each best or worst
 * ranking is an integer paired with a list of years, so one value can go with more than one year.
 * It only stores data filled in elsewhere.
 */
using System;
using System.Collections.Generic;

namespace Galviren
{
  /// <summary>
  /// Oggetto per la gestione delle statistiche per giocatore.
  /// </summary>
  public class GGAPlayerStatistics
  {
    public string   sName { get; set; }
    public string   sLastName { get; set; }
    public bool     bMale { get; set; }
    public int      iGGAPresences { get; set; }
    public int      iFirstGGA { get; set; }
    public int      iLastGGA { get; set; }
    /// <summary>
    /// liGGAYears and liGGARanking are two separate lists; an entry in one matches the entry at the
    /// same index in the other only if the code filling them adds to both together.
    /// </summary>
    public List<int> liGGAYears { get; set; }
    public List<int> liGGARanking { get; set; }
    public List<int> liBestGGAYear { get; set; }
    public int      iBestGGARanking { get; set; }
    public List<int> liWorstGGAYear { get; set; }
    public int      iWorstGGARanking { get; set; }
    public List<int> liBestKingOfHeartsYear { get; set; }
    public int      iBestKingOfHeartsRanking { get; set; }
    public List<int> liWorstKingOfHeartsYear { get; set; }
    public int      iWorstKingOfHeartsRanking { get; set; }
    public List<int> liBestKingOfDiamondsYear { get; set; }
    public int      iBestKingOfDiamondsRanking { get; set; }
    public List<int> liWorstKingOfDiamondsYear { get; set; }
    public int      iWorstKingOfDiamondsRanking { get; set; }
    public List<int> liBestKingOfClubsYear { get; set; }
    public int      iBestKingOfClubsRanking { get; set; }
    public List<int> liWorstKingOfClubsYear { get; set; }
    public int      iWorstKingOfClubsRanking { get; set; }
    public List<int> liBestKingOfSpadesYear { get; set; }
    public int      iBestKingOfSpadesRanking { get; set; }
    public List<int> liWorstKingOfSpadesYear { get; set; }
    public int      iWorstKingOfSpadesRanking { get; set; }

    public GGAPlayerStatistics()
    {
      this.sName = String.Empty;
      this.sLastName = String.Empty;
      this.bMale = false;
      this.iGGAPresences = 0;
      this.iFirstGGA = 0;
      this.iLastGGA = 0;
      this.liGGAYears = new List<int>();
      this.liGGARanking = new List<int>();
      this.liBestGGAYear = new List<int>();
      // Best rankings start at 10000 and worst rankings at 0, repeated for every ranking below;
      // since a smaller number is a better place (first place is 1 in GGARanking), these are the
      // values a new object reports until they are assigned.
      this.iBestGGARanking = 10000;
      this.liWorstGGAYear = new List<int>();
      this.iWorstGGARanking = 0;
      this.liBestKingOfHeartsYear = new List<int>();
      this.iBestKingOfHeartsRanking = 10000;
      this.liWorstKingOfHeartsYear = new List<int>();
      this.iWorstKingOfHeartsRanking = 0;
      this.liBestKingOfDiamondsYear = new List<int>();
      this.iBestKingOfDiamondsRanking = 10000;
      this.liWorstKingOfDiamondsYear = new List<int>();
      this.iWorstKingOfDiamondsRanking = 0;
      this.liBestKingOfClubsYear = new List<int>();
      this.iBestKingOfClubsRanking = 10000;
      this.liWorstKingOfClubsYear = new List<int>();
      this.iWorstKingOfClubsRanking = 0;
      this.liBestKingOfSpadesYear = new List<int>();
      this.iBestKingOfSpadesRanking = 10000;
      this.liWorstKingOfSpadesYear = new List<int>();
      this.iWorstKingOfSpadesRanking = 0;
    }
  }
}
