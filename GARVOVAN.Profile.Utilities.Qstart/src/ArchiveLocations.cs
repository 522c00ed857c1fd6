using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// A collection of ArchiveLocation objects.
    /// </summary>
    [XmlInclude(typeof(ArchiveLocation))]
    public class ArchiveLocations : System.Collections.ArrayList
    {
        /// <summary>
        /// XmlInclude lets the serializer write and read ArchiveLocation items held in this untyped
        /// list.
        /// </summary>
        public ArchiveLocations()
        {

        }
    }
}
