/*
 * Holds one player's tallies for a single circuit: scores, presence, match and podium counts, time
 * and ranking extremes, and ranking data in untyped Hashtables. The constructor sets every
 * property, so a new instance needs no null checks.
 */
using System.Collections;

namespace Galviren
{
    public class CircuitPlayerCircuitStatistics
    {
        public CircuitData cdCircuit { get; set; }
        public double dScore { get; set; }
        public double dValidScore { get; set; }
        public int iPresences { get; set; }
        public int iMatches { get; set; }
        public int iFirstPlaces { get; set; }
        public int iSecondPlaces { get; set; }
        public int iThirdPlaces { get; set; }
        public int iFirstTime { get; set; }
        public int iLastTime { get; set; }
        public Hashtable hRanking { get; set; }
        public int iBestRanking { get; set; }
        public Hashtable hBestRanking { get; set; }
        public int iWorstRanking { get; set; }
        public Hashtable hWorstRanking { get; set; }

        public CircuitPlayerCircuitStatistics()
        {
            cdCircuit = new CircuitData();
            dScore = 0;
            dValidScore = 0;
            iPresences = 0;
            iMatches = 0;
            iFirstPlaces = 0;
            iSecondPlaces = 0;
            iThirdPlaces = 0;
            // Start values of 10000 and 0 let the first smaller, or larger, recorded value replace
            // them in a minimum or maximum update.
            iFirstTime = 10000;
            iLastTime = 0;
            hRanking = new Hashtable();
            iBestRanking = 10000;
            hBestRanking = new Hashtable();
            iWorstRanking = 0;
            hWorstRanking = new Hashtable();
        }
    }
}
