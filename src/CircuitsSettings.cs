/*
 * Holds the last used circuit name, suffix and year as XML elements; the constructor starts them
 * as empty strings and zero so unset values still serialize.
 */
using System.Xml.Serialization;

namespace Galviren
{
    [XmlType("CircuitsSettings")]
    public class CircuitsSettings
    {
        [XmlElement("LastCircuitName")]
        public string sLastCircuitName { get; set; }
        [XmlElement("LastCircuitSuffix")]
        public string sLastCircuitSuffix { get; set; }
        [XmlElement("LastCircuitYear")]
        public int iLastCircuitYear { get; set; }

        public CircuitsSettings()
        {
            sLastCircuitName = string.Empty;
            sLastCircuitSuffix = string.Empty;
            iLastCircuitYear = 0;
        }
    }
}
