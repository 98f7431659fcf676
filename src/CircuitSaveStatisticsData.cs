/*
 * Pairs a text with an integer list and a string list.
 */
using System.Collections.Generic;

namespace Galviren
{
    public class CircuitSaveStatisticsData
    {
        public string sText { get; set; }
        public List<int> liList { get; set; }
        public List<string> lsList { get; set; }

        public CircuitSaveStatisticsData()
        {
            // Fields start empty rather than null, so callers can append immediately.
            sText = string.Empty;
            liList = new List<int>();
            lsList = new List<string>();
        }
    }
}
