using System;
using System.Collections.Generic;
using Galviren.Properties;

namespace Galviren
{
  /// <summary>
  /// Oggetto per la gestione della classifica del GGA.
  /// </summary>
  public class GGARanking
  {
    public List<GGARankingPlayer> mlRankingPlayers { get; set; }
    public bool bAbsoluteRanking { get; set; }

    public GGARanking()
    {
      this.mlRankingPlayers = new List<GGARankingPlayer>();
      this.bAbsoluteRanking = false;
    }

    /// <summary>
    /// Ottiene il numero di giocatori presenti nella classifica.
    /// </summary>
    /// <returns>numero di giocatori presenti nella classifica.</returns>
    public int GetRankingCount()
    {
      return this.mlRankingPlayers.Count;
    }

    /// <summary>
    /// Ottiene il tipo di premio su base del tipo di classifica.
    /// </summary>
    /// <param name="rtRankingType">tipo di classifica</param>
    /// <param name="bMale">vero se riferito ad un giocatore maschio</param>
    /// <returns>tipo di premio.</returns>
    private string GetType(RankingType rtRankingType, bool bMale = true)
    {
      switch (rtRankingType)
      {
        case RankingType.KingOfHearts:
          if (!bMale)
            return Resources.QueenOfHearts;
          else
            return Resources.KingOfHearts;
        case RankingType.KingOfDiamonds:
          if (!bMale)
            return Resources.QueenOfDiamonds;
          else
            return Resources.KingOfDiamonds;
        case RankingType.KingOfClubs:
          if (!bMale)
            return Resources.QueenOfClubs;
          else
            return Resources.KingOfClubs;
        case RankingType.KingOfSpades:
          if (!bMale)
            return Resources.QueenOfSpades;
          else
            return Resources.KingOfSpades;
        default:
          if (!bMale)
            return Resources.GGAFemale;
          else
            return Resources.GGA;
      }
    }
    
    /// <summary>
    /// Sorts the players, assigns rankings with ties, marks playoff qualifiers skipping withdrawn
    /// players, then gives the category prize. iPlayoff is the number of playoff places;
    /// liWithdrawal may be null.
    /// </summary>
    public List<GGARankingPlayer> GetRanking(RankingType rtRankingType, 
                                             int iPlayoff,
                                             bool bPlayoff = false, 
                                             List<WithdrawalPlayer> liWithdrawal = null)
    {
      int   iMaleAward = 0, 
            iFemaleAward = 0;

      int   iPreviousRanking = 0;

      double dPreviousGGAScore = 0, 
             dPreviousTotalScore = 0,
             dPreviousBranchScore = 0;

      int   iPreviousFirst = 0, 
            iPreviousSecond = 0, 
            iPreviousThird = 0,
            iPreviousPlayoffRanking = 0;

      // Ascending comparison followed by Reverse gives highest score first; names are compared in
      // swapped order so after reversing ties end up alphabetical.
      this.mlRankingPlayers.Sort(delegate(GGARankingPlayer x, GGARankingPlayer y)
      {
        int iCompare = 0;
        if (bPlayoff)
        {
          //Per le classifiche di playoff l'ordinamento è basato sul punteggio totale e poi sui premi
          if (iCompare == 0) iCompare = x.dTotalScore.CompareTo(y.dTotalScore);
        }
        else
        {
          //Caso classifica sul GGA l'ordinamento si basa sul punteggio GGA 
          //e poi eventualmente sui premi e sul punteggio totale
          if (rtRankingType == RankingType.GGA)
          {
            if (iCompare == 0) iCompare = x.dGGAScore.CompareTo(y.dGGAScore);
            if (iCompare == 0) iCompare = x.dTotalScore.CompareTo(y.dTotalScore);
          }
          else
          {
            //Caso classifica etichetta l'ordinamento si basa sul punteggio dell'etichetta 
            //e poi eventualmente sui premi
            if (iCompare == 0)
              iCompare = x.dBranchScore.CompareTo(y.dBranchScore);
          }
        }
        if (iCompare == 0) iCompare = x.iFirst.CompareTo(y.iFirst);
        if (iCompare == 0) iCompare = x.iSecond.CompareTo(y.iSecond);
        if (iCompare == 0) iCompare = x.iThird.CompareTo(y.iThird);
        if (iCompare == 0) iCompare = y.sLastName.CompareTo(x.sLastName);
        if (iCompare == 0) iCompare = y.sName.CompareTo(x.sName);

        return iCompare;
      }
      );

      this.mlRankingPlayers.Reverse();

      for (int iCount = 0; iCount < this.mlRankingPlayers.Count; iCount++)
      {
        this.mlRankingPlayers[iCount].iRanking = iCount + 1;
        // The first player has no one before him to tie with; ties need equal scores and equal
        // podium counts.
        if (iCount > 0 &&
            this.mlRankingPlayers[iCount].dGGAScore == dPreviousGGAScore &&
            this.mlRankingPlayers[iCount].dTotalScore == dPreviousTotalScore &&
            this.mlRankingPlayers[iCount].dBranchScore == dPreviousBranchScore)
        {
          if (this.mlRankingPlayers[iCount].iFirst == iPreviousFirst)
          {
            if (this.mlRankingPlayers[iCount].iSecond == iPreviousSecond)
            {
              // Same scores and same podium counts share the previous ranking, e.g. positions 3
              // and 4 both become 3; otherwise the note says which podium count broke the tie.
              if (this.mlRankingPlayers[iCount].iThird == iPreviousThird)
                this.mlRankingPlayers[iCount].iRanking = iPreviousRanking;
              else
              {
                if (String.IsNullOrEmpty(this.mlRankingPlayers[iCount].sNotes))
                  this.mlRankingPlayers[iCount].sNotes = Resources.MinorThirdPlace;
                else
                  this.mlRankingPlayers[iCount].sNotes += " " + Resources.MinorThirdPlace;
              }
            }
            else
            {
              if (String.IsNullOrEmpty(this.mlRankingPlayers[iCount].sNotes))
                this.mlRankingPlayers[iCount].sNotes = Resources.MinorSecondPlace;
              else
                this.mlRankingPlayers[iCount].sNotes += " " + Resources.MinorSecondPlace;
            }
          }
          else
          {
            if (String.IsNullOrEmpty(this.mlRankingPlayers[iCount].sNotes))
              this.mlRankingPlayers[iCount].sNotes = Resources.MinorFirstPlace;
            else
              this.mlRankingPlayers[iCount].sNotes += " " + Resources.MinorFirstPlace;
          }
        }

        //Applico i criteri di passaggio al playoff.
        //I primi iPlayoff giocatori otterrano un posto al playoff.
        //Se dall'ingiocatore prim del iPlayoff in poi ottengono lo stesso punteggio allora giocano anche loro.
        //Tutti gli ex aequo del giocatore iPlayoff hanno diritto a giocare
        if (iCount < iPlayoff || this.mlRankingPlayers[iCount].iRanking == iPreviousPlayoffRanking)
        {
          if (!bPlayoff && IsWithdrawal(this.mlRankingPlayers[iCount], liWithdrawal))
          {
            //Colono il ritirato
            this.mlRankingPlayers[iCount].sNotes = Resources.WithdrawalPlayoff + this.mlRankingPlayers[iCount].sNotes;
            // A withdrawn qualifier frees his place, so one more position below is admitted;
            // withdrawals are ignored for playoff rankings.
            iPlayoff++;
          }
          else
          {
            iPreviousPlayoffRanking = this.mlRankingPlayers[iCount].iRanking;
            this.mlRankingPlayers[iCount].sNotes = Resources.ToPlayoff + this.mlRankingPlayers[iCount].sNotes;

            if (this.mlRankingPlayers[iCount].bMale || this.bAbsoluteRanking)
              iMaleAward++;
            else
              iFemaleAward++;
          }
        }

        iPreviousRanking      = this.mlRankingPlayers[iCount].iRanking;
        dPreviousGGAScore     = this.mlRankingPlayers[iCount].dGGAScore;
        dPreviousBranchScore  = this.mlRankingPlayers[iCount].dBranchScore;
        dPreviousTotalScore   = this.mlRankingPlayers[iCount].dTotalScore;
        iPreviousFirst        = this.mlRankingPlayers[iCount].iFirst;
        iPreviousSecond       = this.mlRankingPlayers[iCount].iSecond;
        iPreviousThird        = this.mlRankingPlayers[iCount].iThird;
      }

      // With more than one qualifier of each sex no single prize label is assigned and the list is
      // returned as is.
      if (iMaleAward > 1 && iFemaleAward > 1)
        return this.mlRankingPlayers;

      //Caso sottoclassifiche ho sottogiochi con un solo giocatore
      //Applico i premi ai proughi singoli
      if (iMaleAward == 0) iMaleAward = 1;
      if (iFemaleAward == 0 && !this.bAbsoluteRanking) iFemaleAward = 1;

      int iCount1 = 0;
      while (iCount1 < this.mlRankingPlayers.Count && (iMaleAward > 0 || iFemaleAward > 0))
      {
        if (iMaleAward == 1)
        {
          if (this.mlRankingPlayers[iCount1].bMale || this.bAbsoluteRanking)
          {
            // The prize name is appended after " - " to any notes already there.
            if (String.IsNullOrEmpty(this.mlRankingPlayers[iCount1].sNotes))
              this.mlRankingPlayers[iCount1].sNotes = this.GetType(rtRankingType, true);
            else
              this.mlRankingPlayers[iCount1].sNotes += " - " + GetType(rtRankingType, true);
            iMaleAward = 0;
          }
        }
        // The female prize goes to the first non-male player, independent of the male prize found
        // in the same step.
        if (iFemaleAward == 1 && !this.mlRankingPlayers[iCount1].bMale)
        {
          if (String.IsNullOrEmpty(this.mlRankingPlayers[iCount1].sNotes))
            this.mlRankingPlayers[iCount1].sNotes = this.GetType(rtRankingType, false);
          else
            this.mlRankingPlayers[iCount1].sNotes += " - " + GetType(rtRankingType, false);
          iFemaleAward = 0;
        }
        iCount1++;
      }

      return this.mlRankingPlayers;
    }

    /// <summary>
    /// Raggruppo tutti i ritiri dal playoff Maschile e Femminile
    /// </summary>
    private bool IsWithdrawal(GGARankingPlayer cRankingPlayer, List<WithdrawalPlayer> liWithdrawal)
    {
      // A null withdrawal list means nobody withdrew.
      if (liWithdrawal == null) return false;

      foreach (WithdrawalPlayer cWithdrawalPlayer in liWithdrawal)
      {
        // Players are matched by exact last name and first name, so a spelling difference means no
        // match.
        if (cWithdrawalPlayer.sLastName == cRankingPlayer.sLastName && cWithdrawalPlayer.sName == cRankingPlayer.sName)
          return true;
      }
      return false;
    }
  }
}
