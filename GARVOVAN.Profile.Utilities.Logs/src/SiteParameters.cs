namespace GARVOVAN.Profile.Utilities.Logs
{
    using System.Xml.Serialization;

    /// <summary>
    /// This class holds the profiler site parameters.
    /// </summary>
    [XmlInclude(typeof(FlowSharkSiteParameters))]
    public class SiteParameters : FlowSharkSiteParameters
    {
        /// <summary>
        /// Initializes a new instance of the SiteParameters
        /// </summary>
        public SiteParameters()
        {
        }
    }
}
