/*
 * Picks the RankingOfEnded resource text when bEnd is true, otherwise RankingOfToPlay.
 */
namespace Galviren
{
    public class Ranking
    {
        public static string GetRanking(bool bEnd)
        {
            if (!bEnd)
                return Properties.Resources.RankingOfToPlay;
            else
                return Properties.Resources.RankingOfEnded;
        }
    }
}
