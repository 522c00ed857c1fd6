/*
** USING
*/
using System;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// log used after a firmware download has executed
    /// </summary>
    public class FirmwareDownloadLog : Log
    {
        /// <summary>
        /// communication version downloaded
        /// </summary>
        private int mCommVersion;

        /// <summary>
        /// dsp version downloaded
        /// </summary>
        private int mDspVersion;

        /// <summary>
        /// communication revision downloaded
        /// </summary>
        private int mCommRevision;

        /// <summary>
        /// dsp revision downloaded
        /// </summary>
        private int mDspRevision;

        /// <summary>
        /// communication firmware file downloaded
        /// </summary>
        private string mCommFile = string.Empty;

        /// <summary>
        /// dsp firmware file downloaded
        /// </summary>
        private string mDspFile = string.Empty;

        /// <summary>
        /// result after the downloaded has executed
        /// </summary>
        private string mResult = string.Empty;

        /// <summary>
        /// default constructor
        /// </summary>
        public FirmwareDownloadLog()
        {
        }

        /// <summary>
        /// main constructor for this class
        /// </summary>
        /// <param name="locName">name of the location</param>
        /// <param name="dateTime">date and time of the log</param>
        /// <param name="result">result of the firmware download</param>
        /// <param name="commVersion">communication version</param>
        /// <param name="commRevision">communication revision</param>
        /// <param name="dspVersion">dsp version</param>
        /// <param name="dspRevision">dsp revision</param>
        /// <param name="commFile">communication file</param>
        /// <param name="dspFile">dsp file</param>
        public FirmwareDownloadLog(string locName, DateTime dateTime, string result, int commVersion, int commRevision, int dspVersion, int dspRevision, string commFile, string dspFile) : base(locName, dateTime)
        {
            // Version and revision numbers are stored as separate ints for the communication and
            // DSP parts.
            mResult = result;
            mCommVersion = commVersion;
            mDspVersion = dspVersion;
            mCommRevision = commRevision;
            mDspRevision = dspRevision;
            mCommFile = commFile;
            mDspFile = dspFile;
        }

        /// <summary>
        /// constructor for with original legacy items
        /// </summary>
        /// <param name="locName">name of the location</param>
        /// <param name="dateTime">date and time of the log</param>
        /// <param name="result">result of the firmware download</param>
        /// <param name="codeVersion">firmware version of the code</param>
        /// <param name="codeFile">firmware file of the code</param>
        /// <remarks>
        /// This constructor exists for the legacy Triton devices, Gateway + GARVOVAN Profile devices
        /// the main constructor design later on used ints for versions and the Triton firmware
        /// used a single string. This constructor was added to ensure backwards compatibility.
        /// </remarks>
        public FirmwareDownloadLog(string locName, DateTime dateTime, string result, string codeVersion, string codeFile) : base(locName, dateTime)
        {
            // Leaves every int version and revision field at zero; only the string fields are set.
            mResult = result;
            // The single code file goes into the DSP file field, and TritonFile reads it from
            // there.
            mDspFile = codeFile;
            // The version string is stored in the communication file field, so CommFile returns
            // the version text for logs built this way.
            mCommFile = codeVersion;
        }

        /// <summary>
        /// triton version property
        /// </summary>
        public string TritonVersion
        {
            // Aliases mCommFile; setting TritonVersion also overwrites CommFile, and both are
            // serialized, so the value is written to the XML twice.
            get { return mCommFile; }
            set { mCommFile = value; }
        }

        /// <summary>
        /// triton file property
        /// </summary>
        public string TritonFile
        {
            // Aliases mDspFile; setting TritonFile also overwrites DspFile.
            get { return mDspFile; }
            set { mDspFile = value; }
        }

        /// <summary>
        /// communication version property
        /// </summary>
        public int CommVersion
        {
            get { return mCommVersion; }
            set { mCommVersion = value; }
        }

        /// <summary>
        /// communication revision property
        /// </summary>
        public int CommRevision
        {
            get { return mCommRevision; }
            set { mCommRevision = value; }
        }

        /// <summary>
        /// dsp version property
        /// </summary>
        public int DspVersion
        {
            get { return mDspVersion; }
            set { mDspVersion = value; }
        }

        /// <summary>
        /// dsp revision property
        /// </summary>
        public int DspRevision
        {
            get { return mDspRevision; }
            set { mDspRevision = value; }
        }

        /// <summary>
        /// communication file property
        /// </summary>
        public string CommFile
        {
            // Shares storage with TritonVersion; on legacy logs this holds a version string, not a
            // file name.
            get { return mCommFile; }
            set { mCommFile = value; }
        }

        /// <summary>
        /// dsp file property
        /// </summary>
        public string DspFile
        {
            // Shares storage with TritonFile.
            get { return mDspFile; }
            set { mDspFile = value; }
        }

        /// <summary>
        /// result proeprty
        /// </summary>
        public string Result
        {
            // Empty by default; a null value passed to a constructor replaces that default.
            get { return mResult; }
            set { mResult = value; }
        }
    }

    /// <summary>
    /// wrapper for firmware download logs
    /// </summary>
    [XmlInclude(typeof(FirmwareDownloadLog))]
    public class FirmwareDownloadLogs : Logs
    {
    }
}
