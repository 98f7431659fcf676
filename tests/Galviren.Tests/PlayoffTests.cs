using System.Collections.Generic;
using System.Linq;
using Galviren.Properties;
using Xunit;

namespace Galviren.Tests
{
    public class PlayoffTests
    {
        private static List<GGAScore> Scores(params double[] adValues)
        {
            return adValues.Select((d, i) => new GGAScore { iRanking = i + 1, dValue = d }).ToList();
        }

        private static GGAGame Game(string sName, bool bSemifinal, params string[] asPlacings)
        {
            GGAGame cGame = new GGAGame { sName = sName, sBranch = Resources.KoH, bPlayoffSemifinalOnly = bSemifinal };
            for (int i = 0; i < asPlacings.Length; i += 2)
            {
                cGame.lGGAGameRankings.Add(new GGAGameRanking { sLastName = asPlacings[i], sName = "X", sRanking = asPlacings[i + 1] });
            }
            return cGame;
        }

        /// <summary>
        /// A King of Hearts season: A, B, C, D placed 1 to 4 in its only game; 2 playoff players
        /// starting from 100 and 50 points; semifinals score 3, 1 and finals 7, 4.
        /// </summary>
        private static GGA Season()
        {
            GGA cGGA = new GGA { iYear = 2024, sStatus = Resources.StatusPlayoff, iKingOfHeartsPlayoffPlayers = 2 };
            cGGA.lGGAGames.Add(Game("Catan", false, "A", "1", "B", "2", "C", "3", "D", "4"));
            cGGA.lGGAScores = Scores(10, 8, 6, 4);
            cGGA.lBranchesStartPlayoffScores = Scores(100, 50);
            cGGA.lBranchesSemifinalPlayoffScores = Scores(3, 1);
            cGGA.lBranchesPlayoffScores = Scores(7, 4);
            return cGGA;
        }

        private static Playoff Withdrawn(params string[] asLastNames)
        {
            Playoff cPlayoff = new Playoff { iYear = 2024 };
            cPlayoff.lWithdrawalPlayers.AddRange(asLastNames.Select(s => new WithdrawalPlayer { sLastName = s, sName = "X" }));
            return cPlayoff;
        }

        private static double[] Seeds(CalculateGGARanking cRanking)
        {
            return new[] { "A", "B", "C", "D" }.Select(s => cRanking.GetPlayoffRegularSeasonRanking(s, "X")).ToArray();
        }

        [Fact]
        public void PlayoffRankingSeedsTheFirstNAndAddsThePlayoffGamesSemifinalsFromTheirTable()
        {
            Playoff cPlayoff = Withdrawn();
            cPlayoff.lPlayoffGames.Add(Game("Semi", true, "A", "2", "B", "1"));
            cPlayoff.lPlayoffGames.Add(Game("Finale", false, "A", "1", "B", "2"));

            CalculateGGARanking cRanking = new CalculateGGARanking(new Settings(), new Players(), Season(), cPlayoff, RankingType.KingOfHearts);

            Assert.Equal(new double[] { 1, 2, 0, 0 }, Seeds(cRanking));
            Assert.Equal(100, cRanking.GetPlayoffRegularSeasonScores("A", "X"));
            Assert.Equal(100 + 1 + 7, cRanking.GetScores("A", "X").Item1);
            Assert.Equal(50 + 3 + 4, cRanking.GetScores("B", "X").Item1);
            Assert.Equal(new[] { "A", "B" }, cRanking.GetScores(RankingType.KingOfHearts, cPlayoff).Select(r => r.sLastName));
        }

        [Fact]
        public void AWithdrawalMovesTheNextPlayerIntoTheSeeds()
        {
            CalculateGGARanking cRanking = new CalculateGGARanking(new Settings(), new Players(), Season(), Withdrawn("B"), RankingType.KingOfHearts);

            Assert.Equal(new double[] { 1, 0, 2, 0 }, Seeds(cRanking));
            Assert.Equal(50, cRanking.GetPlayoffRegularSeasonScores("C", "X"));
        }

        [Fact]
        public void AWithdrawnFirstPlayerKeepsTheMarkAndIsNotSeeded()
        {
            Players cPlayers = new Players();
            cPlayers.lPlayers.Add(new Player { sLastName = "C", sName = "X", bMan = false });
            Playoff cPlayoff = Withdrawn("A");

            CalculateGGARanking cRanking = new CalculateGGARanking(new Settings(), cPlayers, Season(), cPlayoff, RankingType.KingOfHearts);
            Assert.Equal(new double[] { 0, 1, 2, 0 }, Seeds(cRanking));

            List<GGARankingPlayer> lRegular = new CalculateGGARanking(new Settings(), cPlayers, Season(), RankingType.KingOfHearts)
                .GetScores(RankingType.KingOfHearts, cPlayoff);
            Assert.Equal("A", lRegular[0].sLastName);
            Assert.StartsWith(Resources.WithdrawalPlayoff, lRegular[0].sNotes);
        }

        [Fact]
        public void ABranchPlayoffScoresLastAndToAssignPlacingsFromTheirOwnGamesTable()
        {
            GGA cGGA = Season();
            cGGA.lGGAGames.Clear();
            cGGA.lBranchesSemifinalPlayoffScores = Scores(9, 6, 4);
            cGGA.lBranchesSemifinalPlayoffScores.Add(new GGAScore { iRanking = 20, dValue = 1 });
            cGGA.lBranchesPlayoffScores = Scores(90, 60, 40);
            cGGA.lBranchesPlayoffScores.Add(new GGAScore { iRanking = 20, dValue = 10 });
            Playoff cPlayoff = Withdrawn();
            cPlayoff.lPlayoffGames.Add(Game("Finale", false));
            cPlayoff.lPlayoffGames.Add(Game("Semi", true, "A", "3", "B", "20", "C", Resources.ToAssign));

            CalculateGGARanking cRanking = new CalculateGGARanking(new Settings(), new Players(), cGGA, cPlayoff, RankingType.KingOfHearts);

            Assert.Equal(4, cRanking.GetScores("A", "X").Item1);
            Assert.Equal(1, cRanking.GetScores("B", "X").Item1);
            Assert.Equal(6, cRanking.GetScores("C", "X").Item1);
        }
    }
}
