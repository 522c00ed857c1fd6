/*
** USING
*/
using GARVOVAN.Profile.Utilities.Core;
using System;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// log used for diagnostic readings
    /// </summary>
    /// <remarks>
    /// moved log code from Garvovan.Run to Garvovan.Profile.Utilities so that this code could be extended further
    /// </remarks>
    [XmlInclude(typeof(XIOResults))]
    [XmlInclude(typeof(RainX6Results))]
    [XmlInclude(typeof(Rain5kResults))]
    [XmlInclude(typeof(UltrasonicX6Results))]
    [XmlInclude(typeof(SmartBatX6Results))]
    [XmlInclude(typeof(VelocityX6Results))]
    [XmlInclude(typeof(PressureX6Results))]
    [XmlInclude(typeof(Ultrasonic5kResults))]
    [XmlInclude(typeof(Velocity5kResults))]
    [XmlInclude(typeof(Pressure5kResults))]
    [XmlInclude(typeof(UltrasonicResults))]
    [XmlInclude(typeof(VelocityResults))]
    [XmlInclude(typeof(PressureResults))]
    [XmlInclude(typeof(RainResults))]
    [XmlInclude(typeof(AnalogInputResults))]
    [XmlInclude(typeof(AnalogInputX6Results))]
    [XmlInclude(typeof(SensorResults))]
    [XmlInclude(typeof(DeviceParameters))]
    [XmlInclude(typeof(Ultrasonic5kParameters))]
    [XmlInclude(typeof(Pressure5kParameters))]
    [XmlInclude(typeof(Pressure6kParameters))]
    [XmlInclude(typeof(Velocity5kParameters))]
    [XmlInclude(typeof(Rain5kParameters))]
    [XmlInclude(typeof(RainX6Parameters))]
    [XmlInclude(typeof(Rain6kParameters))]
    [XmlInclude(typeof(UltrasonicX6Parameters))]
    [XmlInclude(typeof(PressureX6Parameters))]
    [XmlInclude(typeof(VelocityX6Parameters))]
    [XmlInclude(typeof(SmartBatX6Parameters))]
    [XmlInclude(typeof(AnalogIn5kParameters))]
    [XmlInclude(typeof(AnalogInputX6Parameters))]
    [XmlInclude(typeof(ComboPressureResults))]
    [XmlInclude(typeof(ComboUltrasonicResults))]
    [XmlInclude(typeof(ComboUpwardUltrasonicResults))]
    [XmlInclude(typeof(ComboVelocityResults))]
    [XmlInclude(typeof(ComboDownwardVelocityResults))]
    [XmlInclude(typeof(ComboProfilerVelocityResults))]
    [XmlInclude(typeof(GARVOVAN.Profile.Utilities.Core.ProfilerGate))]
    [XmlInclude(typeof(ComboPressureParameters))]
    [XmlInclude(typeof(ComboUpwardUltrasonicParameters))]
    [XmlInclude(typeof(ComboUltrasonicParameters))]
    [XmlInclude(typeof(ComboVelocityParameters))]
    [XmlInclude(typeof(ComboProfilerVelocityParameters))]
    [XmlInclude(typeof(ComboDownwardVelocityParameters))]
    [XmlInclude(typeof(TemperatureResults))]
    [XmlInclude(typeof(XIOParameters))]
    [XmlInclude(typeof(ComboTemperatureParameters))]
    [XmlInclude(typeof(FlowX6Parameters))]
    [XmlInclude(typeof(FlowResults))]
    [XmlInclude(typeof(LongRangeDepthParameters))]
    [XmlInclude(typeof(LongRangeDepthResults))]
    [XmlInclude(typeof(LongRangeCapacitanceParameters))]
    [XmlInclude(typeof(LongRangeCapacitanceResults))]
    [XmlInclude(typeof(EchoRainGaugeParameters))]
    [XmlInclude(typeof(EchoLongRangeDepthParameters))]
    [XmlInclude(typeof(EchoLongRangeDepthResults))]
    [XmlInclude(typeof(EchoAccelerometerParameters))]
    [XmlInclude(typeof(EchoAccelerometerResults))]
    public class DiagnosticReading : Log
    {

        /// <summary>
        /// parameters of the sensor
        /// </summary>
        protected DeviceParameters mParameters;

        /// <summary>
        /// results of the sensor
        /// </summary>
        protected SensorResults mResults;

        /// <summary>
        /// main constructor for the class
        /// </summary>
        /// <param name="locName">name of the location</param>
        /// <param name="dateTime">date and time of the log</param>
        /// <param name="parameters">parameters off the sensor</param>
        /// <param name="results">results off the sensor</param>
        public DiagnosticReading(string locName, DateTime dateTime, DeviceParameters parameters, SensorResults results) : base(locName, dateTime)
        {
            // Both arguments are checked before either is stored, so a reading built through this
            // constructor never holds a null parameters or results object; only the parameterless
            // constructor and the property setters can leave them null.
            if (parameters == null)
            {
                // The exception's ParamName reads "Parameters", so callers that inspect ParamName
                // see that string rather than the lowercase argument name.
                throw new ArgumentNullException("Parameters", "Sensor parameters are null");
            }

            // This check runs after the parameters check, so when both arguments are null only the
            // parameters exception is raised.
            if (results == null)
            {
                throw new ArgumentNullException("Results", "Sensor results are null");
            }

            // The fields are typed as the base classes DeviceParameters and SensorResults. The
            // long XmlInclude list on the class lets the serializer write and read back the
            // concrete subclasses stored here, for example Ultrasonic5kParameters with
            // Ultrasonic5kResults, and emit their derived type names in the XML.
            mParameters = parameters;
            mResults = results;
        }

        // XmlSerializer needs this parameterless constructor to rebuild readings from XML. It
        // leaves both fields null until the serializer, or a caller, assigns them through the
        // public properties.
        public DiagnosticReading()
        {
        }

        /// <summary>
        /// parameters property
        /// </summary>
        public DeviceParameters Parameters
        {
            // The XML serializer reads this property to write the parameters element.
            get { return mParameters; }
            // Unlike the main constructor, the setter does no null check, so deserialization or a
            // caller can store null here. For an XML round trip, the runtime type of the assigned
            // value must be one of the types named in the class's XmlInclude attributes, or
            // XmlSerializer throws an InvalidOperationException.
            set { mParameters = value; }
        }

        /// <summary>
        /// results property
        /// </summary>
        public SensorResults Results
        {
            // A reading created by the parameterless constructor returns null here until a value
            // has been assigned.
            get { return mResults; }
            // The same rules hold as for Parameters: null is accepted, and the concrete
            // SensorResults subclass must appear in the XmlInclude list for serialization to
            // succeed.
            set { mResults = value; }
        }
    }

    /// <summary>
    /// wrapper class for diagnostic readings
    /// </summary>
    [XmlInclude(typeof(DiagnosticReading))]
    public class DiagnosticReadings : Logs
    {
    }
}
