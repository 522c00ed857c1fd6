/*
 * Loads, saves and compares a monitor configuration stored as XML. Read deserializes a Monitor
 * from a file with XmlSerializer, and WriteXml serializes the current instance back to a file.
 * Equals compares the scalar settings first, then delegates to the nested Communication,
 * Formatting and each Installation, and copies their Mismatches into this object's own list. The
 * result is true only if all four groups match, while the mismatch list describes every group that
 * differed. Entries are only ever appended to that list here, so repeated comparisons on the same
 * instance accumulate text from earlier calls.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using GARVOVAN.Profile.Utilities.Core;
using System.Collections.Generic;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    // These attributes register the derived types with XmlSerializer so that polymorphic members,
    // such as entries of the Installations list, can be written and read back as their concrete
    // types rather than failing as unknown types.
    [XmlInclude(typeof(EchoFtpServer))]
    [XmlInclude(typeof(EchoDataDelivery))]
    [XmlInclude(typeof(EchoBattery))]
    [XmlInclude(typeof(EchoRain))]
    [XmlInclude(typeof(EchoAlarm))]
    [XmlInclude(typeof(TritonDevice))]
    [XmlInclude(typeof(TritonLongRangeDepth))]
    [XmlInclude(typeof(GeneralDevice))]
    [XmlInclude(typeof(EchoLongRangeDepth))]
    [XmlInclude(typeof(EchoNotification))]
    [XmlInclude(typeof(EchoClock))]
    [XmlInclude(typeof(EchoModem))]
    [XmlInclude(typeof(EchoTemperature))]
    [XmlInclude(typeof(PipeInstallation))]
    [XmlInclude(typeof(RainInstallation))]
    [XmlInclude(typeof(WeirInstallation))]
    [XmlInclude(typeof(FlumeInstallation))]
    [XmlInclude(typeof(StreamInstallation))]
    [XmlInclude(typeof(PipeTableEntry))]
    [XmlInclude(typeof(DepthQuantity))]
    [XmlInclude(typeof(EchoSmsRecipient))]
    [XmlInclude(typeof(EchoEmailRecipient))]
    [XmlInclude(typeof(TritonXIO))]
    [XmlInclude(typeof(TritonInclinometer))]
    [XmlInclude(typeof(TritonSampler))]
    [XmlInclude(typeof(TritonPeak))]
    [XmlInclude(typeof(TritonComboDevice))]
    [XmlInclude(typeof(TritonSurface))]
    [XmlInclude(typeof(TritonSmartBat))]
    [XmlInclude(typeof(TritonAvGated))]
    [XmlInclude(typeof(TritonPeakSlimLine))]
    [XmlInclude(typeof(TritonClock))]
    [XmlInclude(typeof(TritonAnalog))]
    [XmlInclude(typeof(TritonFlow))]
    [XmlInclude(typeof(TritonFlowLoss))]
    [XmlInclude(typeof(TritonMli))]
    [XmlInclude(typeof(TritonFtpOperations))]
    public class Monitor
    {
        #region Instance variables

        /// <summary>
        /// XmlSerializer builds the object with the parameterless constructor and then overwrites
        /// only the elements present in the file, so these initializers serve as defaults for
        /// anything the XML omits.
        /// </summary>
        private DateTime creationTime = DateTime.Now;
        private string name = String.Empty;
        private Int16 timeZoneOffset = 0;
        private Int32 serialNumber = 0;
        private bool active = true;
        private Communication communication = new Communication();
        private Collect collect = new Collect();
        private Int32 series = 9000;
        private Int16 model = 0;
        /// <summary>
        /// Declared as the base Installation type; the concrete subclass of each entry is kept
        /// through the XmlInclude registrations above.
        /// </summary>
        private List<Installation> installations = new List<Installation>();
        private int sampleRateNormal = 300;
        private int sampleRateFast = 120;
        private int scanRateFast = 60;
        private int scanRateNormal = 60;
        private int secondarySampleRate = 86400;
        private Formatting formatting = new Formatting();
        /// <summary>
        /// Filled only by Equals, and by copying from the nested objects' lists; it is excluded
        /// from serialization through the property's XmlIgnore attribute.
        /// </summary>
        private List<string> mismatches = new List<string>();
        #endregion

        #region Constructors
        /// <summary>
        /// A monitor object that is defined by an XML configuration.
        /// </summary>
        public Monitor()
        {
            // Stamps the creation time again when the object is constructed; during
            // deserialization a CreationTime element in the XML replaces this value afterwards.
            creationTime = DateTime.Now;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets Name.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets CreationTime.
        /// </summary>
        public DateTime CreationTime
        {
            get { return creationTime; }
            set { creationTime = value; }
        }

        /// <summary>
        /// Gets or sets TimeZoneOffset.
        /// </summary>
        public Int16 TimeZoneOffset
        {
            get { return timeZoneOffset; }
            set { timeZoneOffset = value; }
        }

        /// <summary>
        /// Gets or sets SerialNumber.
        /// </summary>
        public Int32 SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        /// <summary>
        /// Gets or sets Active.
        /// </summary>
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        /// <summary>
        /// Gets or sets Communication.
        /// </summary>
        public Communication Communication
        {
            get { return communication; }
            set { communication = value; }
        }

        /// <summary>
        /// Gets or sets Series.
        /// </summary>
        public Int32 Series
        {
            get { return series; }
            set { series = value; }
        }

        /// <summary>
        /// Gets or sets Model.
        /// </summary>
        public Int16 Model
        {
            get { return model; }
            set { model = value; }
        }

        /// <summary>
        /// Gets or sets sample rate - normal.
        /// </summary>
        public int SampleRateNormal
        {
            get { return sampleRateNormal; }
            set { sampleRateNormal = value; }
        }

        /// <summary>
        /// Gets or sets sample rate - fast.
        /// </summary>
        public int SampleRateFast
        {
            get { return sampleRateFast; }
            set { sampleRateFast = value; }
        }

        /// <summary>
        /// Gets or sets scan rate - fast.
        /// </summary>
        public int ScanRateFast
        {
            get { return scanRateFast; }
            set { scanRateFast = value; }
        }

        /// <summary>
        /// Gets or sets scan rate - normal.
        /// </summary>
        public int ScanRateNormal
        {
            get { return scanRateNormal; }
            set { scanRateNormal = value; }
        }

        /// <summary>
        /// Gets or sets secondary sample rate.
        /// </summary>
        public int SecondarySampleRate
        {
            get { return secondarySampleRate; }
            set { secondarySampleRate = value; }
        }

        /// <summary>
        /// Gets or sets Collect.
        /// </summary>
        public Collect Collect
        {
            get { return collect; }
            set { collect = value; }
        }

        /// <summary>
        /// Gets or sets the manhole depth.
        /// </summary>
        public float ManholeDepth { get; set; } = 0.0f;

        /// <summary>
        /// Gets or sets the installation which can be either a pipe, rain, weir, flume or stream.
        /// </summary>
        public List<Installation> Installations
        {
            get { return installations; }
            set { installations = value; }
        }

        /// <summary>
        /// Gets or sets the formatting tags.
        /// </summary>
        public Formatting Formatting
        {
            get { return formatting; }
            set { formatting = value; }
        }

        /// <summary>
        /// Gets a list of string with mismatch resulting from a comparison.
        /// </summary>
        [XmlIgnoreAttribute]
        public List<string> Mismatches
        {
            get { return mismatches; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Reads XML configuration file.
        /// </summary>
        /// <param name="xmlConfigurationFile">Xml file.</param>
        /// <returns>Monitor.</returns>
        public static Monitor Read(string xmlConfigurationFile)
        {
            // Either Deserialize succeeds and its result is returned, or an exception propagates
            // out of the method after the stream is closed.
            Monitor config = null;
            FileStream fs = null;
            try
            {
                // FileMode.Open requires the file to exist and throws otherwise; the stream is
                // opened read-only.
                fs = new FileStream(xmlConfigurationFile, FileMode.Open, FileAccess.Read);
                
                // The serializer is built for the Monitor root type, and the class-level
                // XmlInclude list tells it which derived types may appear inside.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Monitor));
                config = (Monitor)xmlSerializer.Deserialize(fs);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }
            return config;
        }

        /// <summary>
        /// Writes the XML block of data for the configuration.
        /// </summary>
        /// <param name="filename">XML file name.</param>
        public void WriteXml(string filename)
        {
            FileStream fileStream = null;
            try
            {
                // FileMode.Create overwrites an existing file, so a serialization failure part way
                // through can leave a truncated file behind.
                fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                XmlSerializer serializer = new XmlSerializer(typeof(Monitor));
                serializer.Serialize(fileStream, this);
            }
            catch (Exception e)
            {
                // XmlSerializer usually wraps the real cause in an InvalidOperationException, so
                // the inner message is appended to make that cause visible. For example, the
                // result reads "Error writing XML configuration: outer: inner".
                string message = string.Format("Error writing XML configuration: {0}", e.Message);
                if (e.InnerException != null)
                    message += string.Format(": {0}", e.InnerException.Message);
                // The original exception is kept as the inner exception, so its stack trace is not
                // lost.
                throw new Exception(message, e);
            }
            finally
            {
                // Runs after both success and the rethrow, so the file handle is released either
                // way.
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream = null;
                }
            }
        }

        /// <summary>
        /// Compares the XML object passed to this object.
        /// </summary>
        /// <param name="obj">The configuration to compare with this one.</param>
        /// <returns>True if they are all the same.</returns>
        public override bool Equals(object obj)
        {
            bool ret = false;
            // The type test also accepts subclasses of Monitor; null or any other type returns
            // false without adding mismatches.
            if (obj != null && obj is Monitor)
            {
                bool basicsAreEqual = false;
                bool communicationIsEqual = false;
                bool formattingIsEqual = false;
                bool installationsAreEqual = false;
                Monitor compare = (Monitor)obj;

                // Test basics first
                basicsAreEqual = active == compare.active &&
                    sampleRateNormal == compare.sampleRateNormal &&
                    model == compare.model &&
                    string.Compare(name, compare.name, true) == 0 &&
                    sampleRateFast == compare.sampleRateFast &&
                    scanRateFast == compare.scanRateFast &&
                    serialNumber == compare.serialNumber &&
                    series == compare.series &&
                    ManholeDepth == compare.ManholeDepth &&
                    timeZoneOffset == compare.timeZoneOffset &&
                    scanRateNormal == compare.scanRateNormal;
                // The scalar fields are checked a second time, one by one, only when the combined
                // test failed, so each differing field is named separately; name is compared
                // case-insensitively.
                if (!basicsAreEqual)
                {
                    if (active != compare.active)
                        mismatches.Add("Monitor active");
                    if (sampleRateNormal != compare.sampleRateNormal)
                        mismatches.Add("Monitor normal sample rate");
                    if (model != compare.model)
                        mismatches.Add("Monitor model");
                    if (string.Compare(name, compare.name, true) != 0)
                        mismatches.Add("Monitor name");
                    if (sampleRateFast != compare.sampleRateFast)
                        mismatches.Add("Monitor fast sample rate");
                    if (scanRateFast != compare.scanRateFast)
                        mismatches.Add("Monitor fast scan rate");
                    if (serialNumber != compare.serialNumber)
                        mismatches.Add("Monitor serial number");
                    if (series != compare.series)
                        mismatches.Add("Monitor series");
                    if (timeZoneOffset != compare.timeZoneOffset)
                        mismatches.Add("Monitor timezone offset");
                    if (scanRateNormal != compare.scanRateNormal)
                        mismatches.Add("Monitor normal scan rate");
                    // The float values are compared exactly, so depths that differ only by
                    // rounding count as a mismatch.
                    if (ManholeDepth != compare.ManholeDepth)
                        mismatches.Add("Manhole depth"); ;
                }
                
                // Then communication
                communicationIsEqual = this.communication.Equals(compare.communication);
                // Communication.Equals records its differences in its own list, and they are
                // copied here. Every entry in that list is copied, including any left over from
                // earlier comparisons.
                if (!communicationIsEqual)
                    mismatches.AddRange(this.communication.Mismatches);

                // Then formatting
                formattingIsEqual = this.formatting.Equals(compare.formatting);
                if (!formattingIsEqual)
                    mismatches.AddRange(this.formatting.Mismatches);

                // Then installations.
                if (this.installations.Count == compare.installations.Count)
                {
                    // Sorting both lists in place, including the argument's list, lets entries be
                    // paired by index regardless of their order in the XML. This changes the order
                    // of the other Monitor's installations as a side effect, and it depends on
                    // Installation supporting the default comparer.
                    this.installations.Sort();
                    compare.installations.Sort();
                    bool allEqual = true;
                    for (int index = 0; index < this.installations.Count; index++)
                    {
                        // Each pair is compared even after a failure, so the mismatches of every
                        // differing installation are collected rather than only the first one.
                        if (!installations[index].Equals(compare.Installations[index]))
                        {
                            mismatches.AddRange(this.Installations[index].Mismatches);
                            allEqual = false;
                        }
                    }
                    // When the counts differ, this assignment is skipped, installationsAreEqual
                    // stays false and only "Installations count" is recorded.
                    installationsAreEqual = allEqual;
                }
                else
                    mismatches.Add("Installations count");

                // Equal if basics, communication, formatting and installations are the same.
                ret = basicsAreEqual & communicationIsEqual & formattingIsEqual & installationsAreEqual;
            }
            // The non-short-circuit & used above has no effect on which comparisons run, because
            // every group has already been evaluated before that line.
            return ret;
        }

        /// <summary>
        /// Hash function.
        /// </summary>
        public override int GetHashCode()
        {
            // Returns the identity-based hash inherited from Object, not one derived from the
            // compared fields.
            return base.GetHashCode();
        }

        #endregion
    }
}
