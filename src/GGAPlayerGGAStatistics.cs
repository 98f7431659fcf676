/*
 * Holds one player's statistics across GGAs: name, sex, presence, GGA, branch and podium counts,
 * and two scores. It only stores data; every field starts at zero, false or an empty string, so
 * bMale defaults to false, unlike GGARankingPlayer, which defaults to true.
 */
using System;

namespace Galviren
{
  /// <summary>
  /// Oggetto per la gestione delle statistiche per giocatore e GGA.
  /// </summary>
  public class GGAPlayerGGAStatistics
  {
    public string sName { get; set; }
    public string sLastName { get; set; }
    public bool bMale { get; set; }
    public int iPresences { get; set; }
    public int iGGAs { get; set; }
    public int iBranches { get; set; }
    public int iFirsts { get; set; }
    public int iSeconds { get; set; }
    public int iThirds { get; set; }
    public double dGGAScore { get; set; }
    public double dTotalScore { get; set; }

    public GGAPlayerGGAStatistics()
    {
      this.sName       = String.Empty;
      this.sLastName   = String.Empty;
      this.bMale       = false;
      this.iPresences  = 0;
      this.iGGAs       = 0;
      this.iBranches   = 0;
      this.iFirsts     = 0;
      this.iSeconds    = 0;
      this.iThirds     = 0;
      this.dGGAScore   = 0;
      this.dTotalScore = 0;
    }
  }
}
