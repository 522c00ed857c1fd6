using System;
using System.Text;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
    /// <summary>
    /// A class that describes an event notification alarm parameters.
    /// </summary>
    [Serializable]
    public class AlarmTrigger
    {
        #region Private members

        /// <summary>
        /// Each field is sent as a 4-byte float on the wire, even the enum and the flag. The
        /// defaults below are what a trigger built without data serializes to.
        /// </summary>
        private SystemVariable log_var = (SystemVariable)0;
        private bool alarm_enable = false;
        private AlarmFunctionType alarm_function_type = (AlarmFunctionType)AlarmFunctionType.More;
        private float alarm_on_threshold = 0;
        private float alarm_off_threshold = 0;
        private float garvovan_id = 0;

        #endregion

        #region Constructors

        /// <summary>
        /// Create a new instance.
        /// </summary>
        public AlarmTrigger() { }

        /// <summary>
        /// Create a new instance from data array.
        /// </summary>
        /// <param name="Data">Array that contains data.</param>
        /// <param name="Offset">Offset of first data element in array.</param>
        /// <exception cref="System.ArgumentNullException">Data array is null.</exception>
        /// <exception cref="System.ArgumentException">Data array is too small.</exception>
        /// <exception cref="System.ArgumentException">Offset argument may not be less than 0.</exception>
        public AlarmTrigger(byte[] Data, int Offset)
        {
            if (Data != null)
            {
                // Requires 24 bytes from Offset: six 4-byte floats. A negative Offset passes this
                // test, because it only makes the remaining length larger, so the offset check
                // below still catches it.
                if (!(Data.Length - Offset < 24))
                {
                    if (Offset >= 0)
                    {
                        // The enum arrives as a float and is truncated to int before conversion,
                        // so 3.9 reads as 3. Values with no matching enum member are not rejected.
                        log_var = (SystemVariable)Enum.ToObject(typeof(SystemVariable), (int)BitConverter.ToSingle(Data, Offset));
                        // Any nonzero float reads as enabled. GetAsByteArray writes back exactly 1
                        // or 0.
                        alarm_enable = !(BitConverter.ToSingle(Data, Offset + 4) == 0);
                        alarm_function_type = (AlarmFunctionType)Enum.ToObject(typeof(AlarmFunctionType), (int)BitConverter.ToSingle(Data, Offset + 8));
                        alarm_on_threshold = BitConverter.ToSingle(Data, Offset + 12);
                        alarm_off_threshold = BitConverter.ToSingle(Data, Offset + 16);
                        garvovan_id = BitConverter.ToSingle(Data, Offset + 20);
                    }
                    else
                        throw new ArgumentException("Offset argument may not be less than 0.", "Offset");
                }
                else
                    throw new ArgumentException("Data array is too small.", "Data");
            }
            else
                throw new ArgumentNullException("Data", "Argument may not be null.");
        }

        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <param name="LogVar">System variable to alarm on.</param>
        /// <param name="AlarmEnable">Indicates whether alarm event is enabled (true) or disabled (false).</param>
        /// <param name="FunctionType">Algorithm to apply to system variable to detect alarm state.</param>
        /// <param name="OnThreshold">Threshold value to apply to variable for alarm state.</param>
        /// <param name="OffThreshold">Threshold value to apply to variable to clear alarm state.</param>
        /// <param name="GarvovanId">GARVOVAN id value of device being alarmed on.</param>
        public AlarmTrigger(SystemVariable LogVar, bool AlarmEnable, AlarmFunctionType FunctionType,
            float OnThreshold, float OffThreshold, float GarvovanId)
        {
            this.log_var = LogVar;
            this.alarm_enable = AlarmEnable;
            this.alarm_function_type = FunctionType;
            this.alarm_on_threshold = OnThreshold;
            this.alarm_off_threshold = OffThreshold;
            this.garvovan_id = GarvovanId;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Get the equivalent byte array representation of this object.
        /// </summary>
        /// <returns>The byte array representation of the object.</returns>
        public byte[] GetAsByteArray()
        {
            // The layout mirrors the byte constructor: log variable at 0, enable at 4, function
            // type at 8, on threshold at 12, off threshold at 16, id at 20.
            byte[] bvr = new byte[24];

            // The enum is widened to float so the device sees the same float encoding it sends.
            Array.Copy(BitConverter.GetBytes((float)this.log_var), 0, bvr, 0, 4);
            Array.Copy(BitConverter.GetBytes(this.alarm_enable ? 1F : 0F), 0, bvr, 4, 4);
            Array.Copy(BitConverter.GetBytes((float)this.alarm_function_type), 0, bvr, 8, 4);
            Array.Copy(BitConverter.GetBytes(this.alarm_on_threshold), 0, bvr, 12, 4);
            Array.Copy(BitConverter.GetBytes(this.alarm_off_threshold), 0, bvr, 16, 4);
            Array.Copy(BitConverter.GetBytes(this.garvovan_id), 0, bvr, 20, 4);
            return bvr;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Get/Set alarm trigger event variable. Default is 0.
        /// </summary>
        /// <remarks>Indicates system variable to alarm on.</remarks>
        public SystemVariable LogVariable
        {
            get { return this.log_var; }
            set { this.log_var = value; }
        }

        /// <summary>
        /// Get/Set the alarm enabled flag. Default is false.
        /// </summary>
        /// <remarks>Indicates whether alarm is enabled (true) or disabled (false).</remarks>
        public bool AlarmEnable
        {
            get { return this.alarm_enable; }
            set { this.alarm_enable = value; }
        }

        /// <summary>
        /// Get/Set the alarm state detector function type. Default is AlarmFunctionType.More.
        /// </summary>
        public AlarmFunctionType FunctionType
        {
            get { return this.alarm_function_type; }
            set { this.alarm_function_type = value; }
        }

        /// <summary>
        /// Get/Set the alarm trigger value. Default is 0.
        /// </summary>
        public float OnThreshold
        {
            get { return this.alarm_on_threshold; }
            set { this.alarm_on_threshold = value; }
        }

        /// <summary>
        /// Get/Set the alarm clear value. Default is 0.
        /// </summary>
        public float OffThreshold
        {
            get { return this.alarm_off_threshold; }
            set { this.alarm_off_threshold = value; }
        }

        /// <summary>
        /// Get/Set the alarmed device's GARVOVAN number. Default is 0.
        /// </summary>
        public float GarvovanId
        {
            get { return this.garvovan_id; }
            set { this.garvovan_id = value; }
        }

        #endregion
    }
}
