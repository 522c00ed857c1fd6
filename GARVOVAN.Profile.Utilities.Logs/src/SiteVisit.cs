/*
 * Groups the parts of one site visit as a Log: a calibration, a velocity profile, a checklist and
 * a comment. All four start null and are set only through the properties. The XmlInclude
 * attributes tell XmlSerializer about the related types.
 */
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    [XmlInclude(typeof(Calibration))]
    [XmlInclude(typeof(VelocityProfile))]
    [XmlInclude(typeof(Checklist))]
    [XmlInclude(typeof(Comments))]
    public class SiteVisit : Log
    {
        /// <summary>
        /// The fields are protected so derived classes can reach them without the properties.
        /// </summary>
        protected Calibration mCalibration;
        protected VelocityProfile mVelocityProfile;
        protected Checklist mChecklist;
        protected Comment mComment;

        // needed by XmlSerializer
        public SiteVisit()
        {
        }

        public Calibration Calibration
        {
            set { mCalibration = value; }
            get { return mCalibration; }
        }

        public VelocityProfile VelocityProfile
        {
            set { mVelocityProfile = value; }
            get { return mVelocityProfile; }
        }

        public Checklist Checklist
        {
            set { mChecklist = value; }
            get { return mChecklist; }
        }

        public Comment Comment
        {
            set { mComment = value; }
            get { return mComment; }
        }
    }
}
