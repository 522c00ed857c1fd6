/*
** USING
*/
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// A container for the echo configuration
    /// </summary>
    public class EchoConfiguration : Log 
    {
        /// <summary>
        /// Each entry is written as a separate string element in the XML.
        /// </summary>
        public List<string> Entries { get; set; }

        /// <summary>
        /// Required by XmlSerializer; it also creates the list so that Entries is never null after
        /// construction.
        /// </summary>
        public EchoConfiguration()
        {
            // Deserialization adds to this list rather than replacing it.
            Entries = new List<string>();
        }
    }

    /// <summary>
    /// wrapper class for Echo Configuration
    /// </summary>
    [XmlInclude(typeof(EchoConfiguration))]
    public class EchoConfigurations : Logs
    {
    }
}
