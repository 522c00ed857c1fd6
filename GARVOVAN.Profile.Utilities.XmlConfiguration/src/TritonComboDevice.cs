/*
 * Triton combo device configuration: a combo device type, a physical offset and a temperature
 * sensor choice on top of the Triton channel. Its Type setter takes any value. Equals chains
 * through TritonDevice and Device before comparing the three combo properties.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{

    public class TritonComboDevice : TritonDevice
    {
        public TritonComboDevice()
            : base()
        {
            // Runs after base() and the property initializers, so type becomes TritonCombo while
            // ComboDevice also starts as TritonCombo.
            type = DeviceType.TritonCombo;
        }

        #region Properties
        public DeviceType ComboDevice
        {
            get;set;
        } = DeviceType.TritonCombo;

        public float PhysicalOffset
        {

            get;set;
        } = 0;

        public ComboWhichTemperature TemperatureSensor
        {
            get; set;
        } = ComboWhichTemperature.BySensorPhysical;
#endregion
        /// <summary>
        /// Unlike the Echo classes, this setter rejects no value.
        /// </summary>
        public override DeviceType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }


        public override bool Equals(object obj)
        {
            bool retVal = false;
            if (obj != null && (obj is TritonComboDevice))
            {
                if (!base.Equals(obj))
                {
                    return retVal;
                }
                TritonComboDevice d = (TritonComboDevice)obj;
                // PhysicalOffset is compared with exact float equality.
                if ((this.ComboDevice == d.ComboDevice) && (this.PhysicalOffset == d.PhysicalOffset) && (this.TemperatureSensor == d.TemperatureSensor))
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
