namespace Galviren
{
  /// <summary>
  /// Oggetto per la gestione dei vincitori dei premi
  /// </summary>
  public class PrizeWinners
  {
    /// <summary>
    /// Nome e Cognome del giocatore
    /// </summary>
    public string sPlayer { get; set; }

    /// <summary>
    /// Nome del gioco
    /// </summary>
    public string sGame { get; set; }

    /// <summary>
    /// Classifica conseguita
    /// </summary>
    public int iRanking { get; set; }

    /// <summary>
    /// Flag, se vero il Ranking è sul GGA altrimenti sui giochi di un'etichetta
    /// </summary>
    public bool bGGA { get; set; }

    /// <summary>
    /// Flag, se vero il vincitore è il GGA classificato vincitore dei giochi di un'etichetta
    /// </summary>
    public bool bBranchWinner { get; set; }

    /// <summary>
    /// Flag, se vero il vincitore è il GGA classificato vincitore assulto
    /// </summary>
    public bool bGGAWinner { get; set; }

    public PrizeWinners()
    {
      sPlayer = string.Empty;
      sGame = string.Empty;
      iRanking = 0;
      // Entries default to a GGA ranking that is neither a branch winner nor the overall winner.
      bGGA = true;
      bBranchWinner = false;
      bGGAWinner = false;
    }
  }
}
