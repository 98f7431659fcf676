/*
 * Holds one pair and the span of years it appeared in; 10000 and 0 start the span so the first
 * real year replaces both.
 */
namespace Galviren
{
    public class CircuitCircuitPlayerStatistics
    {
        public Pairs pPair { get; set; }
        public int iFirstTime { get; set; }
        public int iLastTime { get; set; }

        public CircuitCircuitPlayerStatistics()
        {
            pPair = new Pairs();
            iFirstTime = 10000;
            iLastTime = 0;
        }
    }
}
