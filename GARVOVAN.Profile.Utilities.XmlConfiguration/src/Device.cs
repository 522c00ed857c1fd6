/*
 * Abstract base for every device configuration in this namespace. It holds the settings all
 * devices share (installation number, active flag, name and the protected type field) and defines
 * ordering and equality over them. Subclasses overwrite the type field in their constructors and
 * restrict which DeviceType values their Type setter accepts. Each subclass Equals calls this
 * Equals before comparing its own fields, so the shared fields are always checked first.
 */
using System;
using System.Xml.Serialization;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    [Serializable]
    public abstract class Device:  IComparable
    {
        #region
        #region Protected/Private
        #region Variables
        /// <summary>
        /// Starts as EchoRain. Every constructor shown here replaces it except GeneralDevice's, so
        /// a GeneralDevice keeps EchoRain until Type is set.
        /// </summary>
        protected DeviceType type = DeviceType.EchoRain;
        protected short installationNumber = 0;
        protected bool active = true;
        protected string name = string.Empty;
        #endregion
        #endregion
        #region Properties
        public short InstallationNumber
        {
            get { return installationNumber; }
            set
            {
                installationNumber = value;
            }
        }
        public bool Active
        {
            get { return active; }
            set
            {
                active = value;
            }
        }

        public string Name
        {
            get { return name; }
            set
            {
                name = value;
            }
        }

        #endregion
        #region MyRegion
        public abstract DeviceType Type
        {
            get; set;
        }
        #endregion
        #region Constructors
        public Device()
        {

        }
        #endregion
        #endregion
        #region IComparable
        /// <summary>
        /// Orders devices by Type alone, using the enum's underlying value, so two devices of the
        /// same type compare as 0 whatever their names or numbers. Null throws
        /// ArgumentNullException, and any object that is not a Device throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null){throw new ArgumentNullException();}
            if (obj is Device)
            {
                Device device = (Device)obj;
                return Type.CompareTo(device.Type);
            }
            else
            {
                throw new ArgumentException();
            }
        }
        #endregion
        /// <summary>
        /// Name is compared ignoring case, so "Pump" and "PUMP" match. Active, InstallationNumber
        /// and the type field must be exactly equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retVal = false;
            if (obj != null && (obj is Device))
            {
                Device d = (Device)obj;
                if((this.active == d.active) && (this.installationNumber == d.installationNumber) &&
                    (string.Compare(this.name, d.name, true) == 0) &&(this.type == d.type))
                {
                    retVal = true;
                }
            }
            return retVal;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
