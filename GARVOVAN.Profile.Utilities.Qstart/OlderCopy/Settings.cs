using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	/// <summary> Configuration settings for Qstart. </summary>
	[XmlInclude(typeof(Location))]
	public class Settings
	{
		/// <summary>
		/// Settings is XML-serialized, and XmlInclude lets the serializer accept a Location
		/// subtype, so each property needs a public getter and setter to round-trip.
		/// </summary>
		private Location location;
		/// <summary>
		/// Left null by the parameterless constructor, so readers must handle a missing data path;
		/// the full constructor assigns the path as given, null included.
		/// </summary>
		private string dataPath = null;

		/// <summary>
		/// All three ports default to the same name; nothing here stops two devices sharing one
		/// port.
		/// </summary>
		private string serialPort = "COM1";
		private string modemPort = "COM1";
		private string bluetoothPort = "COM1";

		private DataType dataType;
		private UnitsType unitsType;
		private string defaultLocation;
		private bool garvovanDateFormat;
		/// <summary>
		/// When true, a monitor level lif file is used to calculate water level.
		/// </summary>
		private bool alwaysUseMonitorLif = false;

		/// <summary>
		/// The full constructor takes no coefficients folder, so it stays null until the property
		/// is set.
		/// </summary>
		private string coefficientsFolder = null;


		/// <summary>
		/// The delimiter is a single char while the decimal mark is a string; a delimiter equal to
		/// the decimal mark would make CSV fields ambiguous.
		/// </summary>
		private char csvDelimiter = ',';
		private string csvDecimal = ".";

		/// <summary>
		/// The field initializers apply only to the parameterless constructor, which the serializer
		/// uses; the full constructor overwrites them all.
		/// </summary>
		private float accelerometerSlopeTolerance = 5f;
		private float accelerometerRotationTolerance = 5f;

		/// <summary> Initializes a new instance of the <see cref="Settings"/> class.
		/// 		  Configuration settings for Qstart. </summary>
		///
		/// <param name="path">		   Full pathname of the file. </param>
		/// <param name="loc">		   The location. </param>
		/// <param name="serial">	   The serial. </param>
		/// <param name="modem">	   The modem. </param>
		/// <param name="bluetooth">   The bluetooth. </param>
		/// <param name="datatype">	   The datatype. </param>
		/// <param name="units">	   The units. </param>
		/// <param name="defaultLoc">  The default loc. </param>
		/// <param name="garvovanDate">	   true to garvovan date. </param>
		/// <param name="useMonitorLif"> true to use a monitor level lif file when calculating water
		/// 							 level. </param>
		public Settings(string path, Location loc, string serial, string modem, string bluetooth, DataType datatype, UnitsType units, string defaultLoc, bool garvovanDate, bool useMonitorLif, char delimiter, string decimalSeparator, float accelerometerSlope, float accelerometerRotation)
		{
			this.dataPath = path;
			this.location = loc;
			this.serialPort = serial;
			this.modemPort = modem;
			this.bluetoothPort = bluetooth;
			this.unitsType = units;
			// Units and data type are set in a different order from the parameters; they are
			// independent, so the order has no effect.
			this.dataType = datatype;
			this.defaultLocation = defaultLoc;
			this.garvovanDateFormat = garvovanDate;
			this.alwaysUseMonitorLif = useMonitorLif;

			this.csvDelimiter = delimiter;
			this.csvDecimal = decimalSeparator;

			this.accelerometerSlopeTolerance = accelerometerSlope;
			this.accelerometerRotationTolerance = accelerometerRotation;
		}

		/// <summary> Default constructor. (for editing)
		/// 		  Configuration settings for Qstart. </summary>
		public Settings()
		{ }

		/////////////////////////
		////////// GETTERS, SETTERS
		/////////////////////////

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

		public string BluetoothPort
		{
			get { return bluetoothPort; }
			set { bluetoothPort = value; }
		}

		public DataType DataType
		{
			get { return this.dataType; }
			set { this.dataType = value; }
		}

		public UnitsType UnitsType
		{
			get { return this.unitsType; }
			set { this.unitsType = value; }
		}

		public string DefaultLocation
		{
			get { return this.defaultLocation; }
			set { this.defaultLocation = value; }
		}

		public bool GARVOVANDateFormat
		{
			get { return this.garvovanDateFormat; }
			set { this.garvovanDateFormat = value; }
		}

		public bool AlwaysUseMonitorLif
		{
			get { return alwaysUseMonitorLif; }
			set { alwaysUseMonitorLif = value; }
		}

		public char CsvDelimiter
		{
			get { return this.csvDelimiter; }
			set { this.csvDelimiter = value; }
		}

		public string CsvDecimal
		{
			get { return this.csvDecimal; }
			set { this.csvDecimal = value; }
		}

		public string CoefficientsFolder
		{
			get { return this.coefficientsFolder; }
			set { this.coefficientsFolder = value; }
		}

		public float AccelerometerSlopeTolerance
		{
			get { return this.accelerometerSlopeTolerance; }
			set { this.accelerometerSlopeTolerance = value; }
		}

		public float AccelerometerRotationTolerance
		{
			get { return this.accelerometerRotationTolerance; }
			set { this.accelerometerRotationTolerance = value; }
		}
	}
}
