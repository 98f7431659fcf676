/*
 * Checks CalculateGGARanking's regular-season scores: which games, and how many, count toward the
 * branch, GGA and total scores, the King of Spades women's bonuses, shared ranks on ties, the
 * playoff and title notes, and a placing still to assign. Season builds a GGA from compact game
 * strings with a 20-place points table, and Get pulls one player's row from a fresh ranking of the
 * given type. Each expected value is a sum of table points traced from the placings.
 */
using System.Linq;
using Galviren.Properties;
using Xunit;

namespace Galviren.Tests
{
    public class RankingsTests
    {
        /// <summary>
        /// A season scoring place i with 21 - i points, 10 valid games per branch; each game is
        /// "branch:name:LastName=placing,...".
        /// </summary>
        public static GGA Season(params string[] asGames)
        {
            // Ten valid games in every branch, so only a test that lowers a count limits the
            // scores.
            GGA cGGA = new GGA { iYear = 2024, iBranchesKingOfHeartsValidGames = 10, iBranchesKingOfDiamondsValidGames = 10, iBranchesKingOfClubsValidGames = 10, iBranchesKingOfSpadesValidGames = 10 };
            for (int i = 1; i <= 20; i++)
            {
                // Place 1 scores 20 and place 20 scores 1.
                cGGA.lGGAScores.Add(new GGAScore { iRanking = i, dValue = 21 - i });
            }
            foreach (string sGame in asGames)
            {
                string[] asParts = sGame.Split(':');
                GGAGame cGame = new GGAGame { sBranch = asParts[0], sName = asParts[1] };
                // RemoveEmptyEntries makes "KoH:H1:" a game with no placings.
                foreach (string sPlacing in asParts[2].Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
                {
                    cGame.lGGAGameRankings.Add(new GGAGameRanking { sLastName = sPlacing.Split('=')[0], sName = "X", sRanking = sPlacing.Split('=')[1] });
                }
                cGGA.lGGAGames.Add(cGame);
            }
            return cGGA;
        }

        public static Players Women(params string[] asLastNames)
        {
            Players cPlayers = new Players();
            cPlayers.lPlayers.AddRange(asLastNames.Select(s => new Player { sLastName = s, sName = "X", bMan = false }));
            return cPlayers;
        }

        private static GGARankingPlayer Get(GGA cGGA, RankingType rt, string sLastName, Players cPlayers = null)
        {
            // SingleOrDefault returns null for a player missing from the ranking and throws if two
            // rows share the last name.
            return new CalculateGGARanking(new Settings(), cPlayers ?? new Players(), cGGA, rt).GetScores(rt).SingleOrDefault(p => p.sLastName == sLastName);
        }

        [Fact]
        public void ValidGamesExcludedGamesAndJoinedDiamondsClubsShapeTheScores()
        {
            GGA cGGA = Season("KoH:H1:A=01,B=02", "KoH:H2:A=03,B=01", "KoD:D1:C=01", "KoD:D2:C=01", "KoC:C1:D=01,C=02");
            cGGA.lGGAGames[2].bExcludeFromGGA = true;
            cGGA.iBranchesKingOfHeartsValidGames = 1;
            cGGA.iGGAKingOfDiamondsValidGames = 1;
            // Branch ranking: only its own games, the best N for the branch score, all for the total.
            GGARankingPlayer cA = Get(cGGA, RankingType.KingOfHearts, "A");
            // A has 20 from H1 and 18 from place 3 in H2; the branch keeps only the best one (20),
            // while the total and GGA scores take both, 38.
            Assert.Equal(new[] { 20.0, 38.0, 38.0 }, new[] { cA.dBranchScore, cA.dTotalScore, cA.dGGAScore });
            Assert.Null(Get(cGGA, RankingType.KingOfHearts, "C"));
            // A game excluded from the GGA counts in the total, not in the GGA score.
            GGARankingPlayer cC = Get(cGGA, RankingType.GGA, "C");
            // C gets 20 from D2 and 19 from C1, 39, for the GGA score; the total also adds the
            // excluded D1's 20, making 59.
            Assert.Equal(new[] { 20.0 + 19.0, 20.0 + 20.0 + 19.0 }, new[] { cC.dGGAScore, cC.dTotalScore });
            // Joined, diamonds and clubs share the diamonds' number of valid games.
            cGGA.bJoinGGAKingOfDiamondsWithClubs = true;
            cC = Get(cGGA, RankingType.GGA, "C");
            // The one diamonds valid game now covers both branches, so only C's best, 20, counts;
            // the total stays 59.
            Assert.Equal(new[] { 20.0, 59.0 }, new[] { cC.dGGAScore, cC.dTotalScore });
        }

        [Fact]
        public void WomenOfKingOfSpadesGetTheirBonusSharedWhenTied()
        {
            GGA cGGA = Season("KoS:S1:E=01,F=02,G=03,H=03");
            cGGA.dKingOfSpadesWomenBonus1 = 5;
            cGGA.dKingOfSpadesWomenBonus2 = 3;
            Players cWomen = Women("F", "G", "H");
            // F, the first woman, gets 19 plus the first bonus of 5.
            Assert.Equal(19.0 + 5, Get(cGGA, RankingType.KingOfSpades, "F", cWomen).dBranchScore);
            // G and H tie for third: they share places 3 and 4, (18 + 17) / 2 = 17.5, and split
            // the second bonus of 3, 1.5 each.
            Assert.Equal((18.0 + 17) / 2 + 1.5, Get(cGGA, RankingType.GGA, "G", cWomen).dGGAScore);
            // E is a man and gets no bonus, so his total is the bare 20.
            Assert.Equal(20.0, Get(cGGA, RankingType.KingOfSpades, "E", cWomen).dTotalScore);
        }

        [Fact]
        public void TiesShareARankTheBestNGoToThePlayoffAndKingAndQueenAreNamed()
        {
            GGA cGGA = Season("KoH:H1:A=01,B=02,C=02,D=04,E=05");
            cGGA.iStatusPlayoffPlayers = 2;
            cGGA.iKingOfHeartsPlayoffPlayers = 0;
            var lGGA = new CalculateGGARanking(new Settings(), Women("D"), cGGA, RankingType.GGA).GetScores(RankingType.GGA);
            Assert.Equal(new[] { "A", "B", "C", "D", "E" }, lGGA.Select(p => p.sLastName));
            // B and C share rank 2, so D's rank is 4.
            Assert.Equal(new[] { 1, 2, 2, 4, 5 }, lGGA.Select(p => p.iRanking));
            // The tie shares places 2 and 3: (19 + 18) / 2 = 18.5.
            Assert.Equal(new[] { 20.0, 18.5, 18.5, 17, 16 }, lGGA.Select(p => p.dGGAScore));
            // The tied second place goes to the playoff too; with three men there, no King is named.
            Assert.Equal(new[] { Resources.ToPlayoff, Resources.ToPlayoff, Resources.ToPlayoff, Resources.GGAFemale, "" }, lGGA.Select(p => p.sNotes));
            var lBranch = new CalculateGGARanking(new Settings(), Women("D"), cGGA, RankingType.KingOfHearts).GetScores(RankingType.KingOfHearts);
            // A is named King, and D, the only woman, Queen.
            Assert.Equal(new[] { Resources.KingOfHearts, "", "", Resources.QueenOfHearts, "" }, lBranch.Select(p => p.sNotes));

            // With no points and no podiums yet, the top players tie at rank 1.
            cGGA = Season("KoH:H1:A=04,B=05");
            // With the points table cleared, the placings 4 and 5 score nothing.
            cGGA.lGGAScores.Clear();
            Assert.Equal(new[] { 1, 1 }, new CalculateGGARanking(new Settings(), new Players(), cGGA, RankingType.GGA).GetScores(RankingType.GGA).Select(p => p.iRanking));
        }

        [Fact]
        public void FirstWomanOfEachKingOfSpadesGameGetsTheBonusWhateverTheGameBeforeHer()
        {
            GGA cGGA = Season("KoS:S1:E=01,F=02", "KoS:S2:E=01,G=02");
            cGGA.dKingOfSpadesWomenBonus1 = 5;
            // G is the first woman in S2, even though F was already the first woman in S1, so she
            // gets 19 + 5.
            Assert.Equal(19.0 + 5, Get(cGGA, RankingType.KingOfSpades, "G", Women("F", "G")).dTotalScore);
        }

        [Fact]
        public void APlacingToAssignInAGameWithNoNumericPlacingScoresTheLastPlace()
        {
            GGA cGGA = Season("KoH:H1:A=" + Resources.ToAssign);
            // A game with no numeric placing puts the placing to assign at the table's last row,
            // place 20, worth 1 point.
            Assert.Equal(1.0, Get(cGGA, RankingType.KingOfHearts, "A").dTotalScore);
        }
    }
}
