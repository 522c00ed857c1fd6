/*
 * Lets the XML serializer of this Logs collection recognize DepthConfirmation entries.
 */
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    [XmlInclude(typeof(DepthConfirmation))]
    public class DepthConfirmations : Logs
    {
    }
}
