/*
 * Holds one player's row in a ranking: scores, podium counts, place and notes.
 * GGARanking.GetRanking sorts a list of these by score, then by iFirst, iSecond and iThird, then
 * by last name and name. It then sets iRanking, giving tied rows the same place, and appends prize
 * and playoff text to sNotes.
 */
using System;

namespace Galviren
{
  /// <summary>
  /// Oggetto per la gestione della classifica del giocatore.
  /// </summary>
  public class GGARankingPlayer
  {
    public int    iRanking         { get; set; }
    public int    iPresence        { get; set; }
    public int    iFirst           { get; set; }
    public int    iSecond          { get; set; }
    public int    iThird           { get; set; }
    public string sName            { get; set; }
    public string sLastName        { get; set; }
    public bool   bMale            { get; set; }
    public string sNotes           { get; set; }
    public double dGGAScore        { get; set; }
    public double dTotalScore      { get; set; }
    public double dBranchScore     { get; set; }
    
    public GGARankingPlayer()
    {
      this.sName            = String.Empty;
      this.sLastName        = String.Empty;
      // Starting empty lets the String.IsNullOrEmpty checks in GetRanking set the first note
      // without a leading separator.
      this.sNotes           = String.Empty;
      this.dGGAScore        = 0;
      this.dTotalScore      = 0;
      this.dBranchScore     = 0;
      this.iRanking         = 0;
      this.iPresence        = 0;
      this.iFirst           = 0;
      this.iSecond          = 0;
      this.iThird           = 0;
      this.bMale            = true;
    }
  }
}
