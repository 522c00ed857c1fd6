/*
 * Holds the program's user preferences (ports, data and units choices, CSV formatting and
 * accelerometer tolerances) as plain fields behind get/set properties that do no checking. The
 * XmlInclude attribute tells XmlSerializer about the Location type so the Location property can be
 * written and read. The empty public constructor is the one the serializer needs. Field
 * initializers give the defaults that an empty or freshly deserialized Settings starts from, and
 * the long constructor replaces all of them except coefficientsFolder.
 */
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    [XmlInclude(typeof(Location))]
    public class Settings
    {

        /// <summary>
        /// Stays null until it is set; nothing in this class creates a Location.
        /// </summary>
        Location location = null;
        string dataPath = null;
        /// <summary>
        /// All three ports default to the same name, COM1, so an untouched Settings names one port
        /// for serial, modem and Bluetooth alike.
        /// </summary>
        string serialPort = "COM1";
        string modemPort = "COM1";
        string bluetoothPort = "COM1";
        /// <summary>
        /// The default, Both, selects BinDat and CSV together, as numbered in the DataType enum.
        /// </summary>
        DataType dataType = DataType.Both;
        UnitsType unitsType = UnitsType.US;
        string defaultLocation = null;
        bool garvovanDateFormat = false;
        bool alwaysUseMonitorLif = false;
        /// <summary>
        /// The delimiter is a single char, while the decimal separator below is a string.
        /// </summary>
        char csvDelimiter = ',';
        /// <summary>
        /// This is the only field the long constructor does not take, so it stays null there until
        /// the property is set.
        /// </summary>
        string coefficientsFolder = null;
        string csvDecimal = ".";
        float accelerometerSlopeTolerance = 5;
        float accelerometerRotationTolerance = 5;
        bool csvQualityValues = false;

        /// <summary>
        /// Copies each argument straight into its field without validation, so null paths or port
        /// names are kept as given.
        /// </summary>
        public Settings(string path, Location loc, string serial, string modem, string bluetooth, DataType datatype, UnitsType units, string defaultLoc,
            bool garvovanDate, bool useMonitorLif, char delimiter, string decimalSeparator, float accelerometerSlope, float accelerometerRotation, bool csvQuality)
        {
            dataPath = path;
            location = loc;
            serialPort = serial;
            modemPort = modem;
            bluetoothPort = bluetooth;
            unitsType = units;            
            dataType = datatype;
            defaultLocation = defaultLoc;
            garvovanDateFormat = garvovanDate;
            alwaysUseMonitorLif = useMonitorLif;
            csvDelimiter = delimiter;
            csvDecimal = decimalSeparator;
            accelerometerSlopeTolerance = accelerometerSlope;
            accelerometerRotationTolerance = accelerometerRotation;
            csvQualityValues = csvQuality;            
        }

        /// <summary>
        /// Leaves every field at its initializer; XmlSerializer requires this public parameterless
        /// constructor.
        /// </summary>
        public Settings()
        {
        }

        
        public Location Location
        {
            get { return location; }
            set { location = value; }
        }

        public string DataPath
        {
            get { return dataPath; }
            set { dataPath = value; }
        }

        public string SerialPort
        {
            get { return serialPort; }
            set { serialPort = value; }
        }

        public string ModemPort
        {
            get { return modemPort; }
            set { modemPort = value; }
        }

        public string BluetoothPort {
                get { return bluetoothPort; }
                set { bluetoothPort = value; }
        }

        public DataType DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        public UnitsType UnitsType
        {
            get { return unitsType; }
            set { unitsType = value; }
        }


        public string DefaultLocation
        {
            get { return defaultLocation; }
            set { defaultLocation = value; }
        }

        public bool GARVOVANDateFormat
        {
            get { return garvovanDateFormat; }
            set { garvovanDateFormat = value; }
        }

        public bool AlwaysUseMonitorLif
        {
            get { return alwaysUseMonitorLif; }
            set { alwaysUseMonitorLif = value; }
        }

        public bool CsvQualityValues
        {
            get { return csvQualityValues; }
            set { csvQualityValues = value; }
        }

        public char CsvDelimiter
        {
            get { return csvDelimiter; }
            set { csvDelimiter = value; }
        }
        public string CsvDecimal {
            get { return csvDecimal; }
            set { csvDecimal = value; }
        }
        public string CoefficientsFolder
        {
            get { return coefficientsFolder; }
            set { coefficientsFolder = value; }
        }

        public float AccelerometerSlopeTolerance
        {
            get { return accelerometerSlopeTolerance; }
            set { accelerometerSlopeTolerance = value; }
        }

        public float AccelerometerRotationTolerance
        {
            get { return accelerometerRotationTolerance; }
            set { accelerometerRotationTolerance = value; }
        }
    }
}
