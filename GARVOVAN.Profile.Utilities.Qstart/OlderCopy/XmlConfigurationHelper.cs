/*
 * Converts a monitor configuration in both directions between the FileIO LIF objects and the
 * XmlConfiguration Monitor tree. GenerateXmlCode reads a LIF file from disk and maps its first
 * monitor. It then turns each monitoring point into an Installation subclass, attaches the device
 * records whose point number matches (expanding some records into several XML devices), and writes
 * the XML next to the LIF. GenerateLifFromXml goes the other way and builds an in-memory LIF from
 * a Monitor, rebuilding pipe tables through LifHelper. It calls GetDevices, which uses GetDevice,
 * to fold the split XML devices back into single file records. The only state the class keeps is
 * the two CSV strings, which GenerateXmlCode copies into the output and GenerateLifFromXml never
 * reads.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.Procedures;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Apart from the two CSV settings, every call works only on its arguments and locals, so one
    /// instance can convert several locations in turn. Set CsvDelimiter and CsvDecimal before
    /// calling GenerateXmlCode, because they are read only when the formatting section is filled in
    /// at the end of a successful conversion.
    /// </summary>
    public class XmlConfigurationHelper
    {
        /// <summary>
        /// These defaults are written into the XML formatting section. The setters accept any
        /// string.
        /// </summary>
        private string csvDelimiter = ",";
        /// <summary>
        /// Copied as is into Formatting.CsvDecimal. Nothing here checks that it differs from the
        /// delimiter or that it is one character long.
        /// </summary>
        private string csvDecimal = ".";

        public XmlConfigurationHelper()
        {
        }

        /// <summary>
        /// The setter stores any value, including null. A null delimiter is not caught until
        /// GenerateXmlCode calls ToString on it, and the resulting NullReferenceException comes
        /// back wrapped as a generation error.
        /// </summary>
        public string CsvDelimiter
        {
            get { return csvDelimiter; }
            set { csvDelimiter = value; }
        }

        /// <summary>
        /// Stored without checks and passed straight to the formatting section. Unlike the
        /// delimiter, it is assigned without a ToString call, so a null value is written through
        /// without an exception here.
        /// </summary>
        public string CsvDecimal
        {
            get { return csvDecimal; }
            set { csvDecimal = value; }
        }


        /// <summary>
        /// Passes activate as true, so the sample and scan rates are copied from the file rather
        /// than zeroed. The rain UK-intensity check then compares against the file's real normal
        /// rate. The return value is the same XML path the three-argument form gives.
        /// </summary>
        public string GenerateXmlCode(Location loc, GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation)
        {
            return GenerateXmlCode(loc, unitsInformation, true);
        }

        /// <summary>
        /// Reads the location's LIF file and writes the XML next to it, named after the location.
        /// The XML path is returned even when the LIF does not exist, but in that case nothing is
        /// written.
        /// </summary>
        public string GenerateXmlCode(Location loc, GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation, bool activate)
        {
            // Stays null only if the path cannot be built, for example when loc is null. In that
            // case the catch rethrows, so a caller never receives a null path from a normal
            // return.
            string returnString = null;
            try
            {
                // GetDirectoryName returns the folder without a trailing separator, for example
                // "C:\sites" for "C:\sites\North.lif", which is why the format below inserts the
                // backslash itself.
                string directory = Path.GetDirectoryName(loc.LifFile);
                // The file name comes from the Location object, while the XML's Name is taken from
                // the LIF header further down. The two are never compared, so the XML file name
                // and the monitor name inside it can differ.
                string name = loc.LocationName;

                // The XML path is built from the LIF's directory and the location name, for
                // example "C:\sites\North.xml".
                returnString = String.Format("{0}\\{1}.xml", directory, name);
                // All reading and writing sits inside this check. When the LIF is missing, any XML
                // already at the returned path is left exactly as it was, neither overwritten nor
                // removed.
                if (File.Exists(loc.LifFile))
                {
                    // Open LIF for read
                    GARVOVAN.FileIO.Lif lif = new GARVOVAN.FileIO.LifClass();
                    // Read loads the whole file up front. Monitors, MonitoringPoints and Devices
                    // are then fetched from the loaded object as COM arrays and cast to
                    // System.Array so they can be indexed and enumerated.
                    lif.Read(loc.LifFile);

                    // Create a monitor structure to write xml
                    GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor xmlMonitor = new GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor();
                    // Name and TimeZoneOffset come from the file header. GenerateLifFromXml passes
                    // Name to Create and sets TimeZoneOffset back on the LIF, so both survive a
                    // round trip.
                    xmlMonitor.Name = lif.LocationName;
                    xmlMonitor.TimeZoneOffset = lif.TimeZoneOffset;

                    // Only the first monitor in the file is converted. An empty monitor array
                    // throws here and surfaces as a generation error.
                    GARVOVAN.FileIO.Monitor monitor = (GARVOVAN.FileIO.Monitor)((Array)lif.Monitors).GetValue(0);

                    // SerialNumber and Series are written back onto the monitor record by
                    // GenerateLifFromXml. Active has no counterpart there, so a monitor's Active
                    // flag is lost after XML to LIF conversion.
                    xmlMonitor.SerialNumber = monitor.SerialNumber;
                    xmlMonitor.Active = monitor.Active;
                    xmlMonitor.Series = monitor.Series;

                    // Create communication structure
                    GARVOVAN.Profile.Utilities.XmlConfiguration.Communication xmlCommunication = new GARVOVAN.Profile.Utilities.XmlConfiguration.Communication();
                    // The baud rate is always written as 115200 and the protocol as Modbus,
                    // whatever the file holds.
                    xmlCommunication.BaudRate = 115200;
                    // GenerateLifFromXml narrows this back with a short cast, so only IDs that fit
                    // in a short come back unchanged.
                    xmlCommunication.ModbusID = monitor.ModbusID;
                    xmlCommunication.ProtocolType = GARVOVAN.Profile.Utilities.Core.ProtocolType.Modbus;
                    // The link path is "kind:address". The address is taken only when there is
                    // exactly one colon, so "serial:COM3" gives "COM3", while a path with no colon
                    // or extra colons leaves the address unset. The kind is compared in lower
                    // case, and unrecognised kinds are treated as serial.
                    string[] split = monitor.LinkPath.Split(':');
                    // Only the first segment is compared, after ToLower in the current culture.
                    // "tcpip:COM3" gives TCP_IP with address "COM3". "tcpip:host:502" splits into
                    // three parts, so the connection type is set but the address stays unset. A
                    // null LinkPath throws here and becomes a generation error.
                    switch (split[0].ToLower())
                    {
                        case "serial":
                            xmlCommunication.ConnectionType = GARVOVAN.Profile.Utilities.Core.ConnectionType.Serial;
                            if (split.Length == 2)
                                xmlCommunication.Address = split[1];
                            break;
                        case "tcp/ip":
                        // Both spellings land here. GenerateLifFromXml writes the "TCPIP:" form,
                        // which ToLower turns into the second spelling.
                        case "tcpip":
                            xmlCommunication.ConnectionType = GARVOVAN.Profile.Utilities.Core.ConnectionType.TCP_IP;
                            if (split.Length == 2)
                                xmlCommunication.Address = split[1];
                            break;
                        case "modem":
                            xmlCommunication.ConnectionType = GARVOVAN.Profile.Utilities.Core.ConnectionType.Modem;
                            if (split.Length == 2)
                                xmlCommunication.Address = split[1];
                            break;
                        // An "FTP:" path written by GenerateLifFromXml also ends up here. It is
                        // read back as Serial with its address kept, so FTP does not survive a
                        // round trip.
                        default:
                            xmlCommunication.ConnectionType = GARVOVAN.Profile.Utilities.Core.ConnectionType.Serial;
                            if (split.Length == 2)
                                xmlCommunication.Address = split[1];
                            break;
                    }

                    // The cast requires the first monitor's Description to be an x600Description.
                    // Any other description class throws InvalidCastException, which the catch
                    // reports as a generation error.
                    GARVOVAN.FileIO.x600Description lifXDescription = (GARVOVAN.FileIO.x600Description)monitor.Description;
                    xmlCommunication.ModbusResponseDelay = lifXDescription.ModbusResponseDelay;


                    // Assign communications to main structure
                    xmlMonitor.Communication = xmlCommunication;

                    // Model is assigned before the rate block because the choice of fast sample
                    // rate below tests it. Moving this line after that block would make the test
                    // read an unset Model.
                    xmlMonitor.Model = lifXDescription.Limited;

                    // With activate false, all four rates are written as 0.
                    if (activate)
                    {
                        // Worked example with Model 0, NormalRate 60 and FastRate 15:
                        // SampleRateNormal 60, SampleRateFast 60, and both scan rates 15.
                        // GenerateLifFromXml then writes FastRate back as 60, so the file's fast
                        // rate changes after a round trip whenever Model is 0.
                        xmlMonitor.SampleRateNormal = lifXDescription.NormalRate;

                        // Model 0 has no separate fast rate, so the fast sample rate copies the
                        // normal one.
                        if (xmlMonitor.Model != 0)
                            xmlMonitor.SampleRateFast = lifXDescription.FastRate;
                        else
                            xmlMonitor.SampleRateFast = lifXDescription.NormalRate;

                        // Both scan rates take the file's fast rate.
                        xmlMonitor.ScanRateNormal = lifXDescription.FastRate;

                        // GenerateLifFromXml stores ScanRateFast in SamplerRate and ScanRateNormal
                        // in VariableRate. Both file fields therefore come back equal to the old
                        // FastRate, whatever values they held before.
                        xmlMonitor.ScanRateFast = lifXDescription.FastRate;
                    }
                    else
                    {
                        // The rain device check further down reads SampleRateNormal, so these
                        // zeroes also affect that check.
                        xmlMonitor.SampleRateNormal = 0;
                        // These zeroes are also what GenerateLifFromXml would later write as
                        // NormalRate, FastRate, SamplerRate and VariableRate for an XML produced
                        // this way.
                        xmlMonitor.SampleRateFast = 0;
                        xmlMonitor.ScanRateFast = 0;
                        xmlMonitor.ScanRateNormal = 0;
                    }

                    // Create Collect Structure
                    GARVOVAN.Profile.Utilities.XmlConfiguration.Collect xmlCollect = new GARVOVAN.Profile.Utilities.XmlConfiguration.Collect();
                    // The four collect fields map one to one. GenerateLifFromXml writes
                    // AutoCollect, LastAutoStartTime, CollectStartTime and CollectEndTime back
                    // from these same properties.
                    xmlCollect.AutoCollect = lifXDescription.AutoCollect;
                    xmlCollect.AutoCollectStartTime = lifXDescription.LastAutoStartTime;
                    xmlCollect.ManualCollectStartTime = lifXDescription.CollectStartTime;
                    xmlCollect.ManualCollectEndTime = lifXDescription.CollectEndTime;
                    // Assign collect to main structure
                    xmlMonitor.Collect = xmlCollect;



                    // Both arrays are read once before the loop. Each monitoring point then scans
                    // the full device array, so the work grows with points times devices.
                    Array lifMonitoringPoints = (Array)lif.MonitoringPoints;
                    Array lifDevices = (Array)lif.Devices;

                    // Installations are appended in the file's point order. This order matters
                    // because GenerateLifFromXml renumbers points by list position. A file whose
                    // point numbers do not run 0, 1, 2 in this order gets different numbers on the
                    // way back.
                    foreach (GARVOVAN.FileIO.MonitoringPoint monitoringPoint in lifMonitoringPoints)
                    {
                        // Every case in the switch below either assigns this or throws. The
                        // common-field code after the switch can therefore use it without a null
                        // check.
                        GARVOVAN.Profile.Utilities.XmlConfiguration.Installation xmlInst = null;
                        GARVOVAN.FileIO.InstallationTypes type = monitoringPoint.InstallationType;

                        switch (type)
                        {
                            case InstallationTypes.Pipe:
                                xmlInst = new GARVOVAN.Profile.Utilities.XmlConfiguration.PipeInstallation();
                                GARVOVAN.Profile.Utilities.XmlConfiguration.PipeInstallation xmlPipeInstallation = xmlInst as GARVOVAN.Profile.Utilities.XmlConfiguration.PipeInstallation;
                                // The Description cast must match the installation type. A Pipe
                                // point whose Description is another class throws
                                // InvalidCastException and aborts the whole conversion.
                                GARVOVAN.FileIO.PipeInstallation lifPipeInst = (GARVOVAN.FileIO.PipeInstallation)monitoringPoint.Description;
                                short computation = 0;
                                Int16 friction = 0;
                                string notes = string.Empty;
                                // GetPipeTableInfo fills the notes and friction out values and
                                // returns the table rows as a COM array of PipeTableElement, which
                                // the height and width scan below walks.
                                Array pipeTable = (Array)lif.GetPipeTableInfo(monitoringPoint.monitoringPointNumber, out computation, out notes, out friction);
                                // The computation returned by GetPipeTableInfo is overwritten here
                                // by the installation's own value. The call above is still needed
                                // for the table rows, the notes and the friction factor.
                                computation = lifPipeInst.Computation;
                                // trim to range
                                if (computation < 200 || computation > 210)
                                    computation = 200;
                                // Worked example: a Computation of 205 is kept, while 0 or 250
                                // becomes 200. PipeType therefore only ever holds a value from 200
                                // to 210 when it is cast.
                                xmlPipeInstallation.PipeType = (GARVOVAN.Profile.Utilities.Core.PipeType)(int)computation;
                                xmlPipeInstallation.FrictionFactor = friction;
                                // The table notes become the installation's Description.
                                // GenerateLifFromXml passes that Description to UpdatePipeTable
                                // when it rebuilds the table.
                                xmlInst.Description = notes;

                                // Calc adequate height and width
                                float maxHeight = 0;
                                float maxWidth = 0;
                                foreach (GARVOVAN.FileIO.PipeTableElement tableEntry in pipeTable)
                                {
                                    // Depth is compared without scaling. A table whose depths are
                                    // all zero or negative leaves Height at 0, because maxHeight
                                    // starts at 0.
                                    if (tableEntry.Depth > maxHeight)
                                        maxHeight = (float)tableEntry.Depth;

                                    // Chord is scaled by 12 before it is compared, and depth is
                                    // used unscaled. For example, a widest chord of 1.5 gives a
                                    // width of 18. A table with no rows leaves both height and
                                    // width at 0.
                                    if ((tableEntry.Chord * 12) > maxWidth)
                                        maxWidth = (float)tableEntry.Chord * 12;
                                }
                                // Default height and width
                                xmlPipeInstallation.Height = maxHeight;
                                // Only Height and Width survive into the XML. The table rows
                                // themselves are not stored, so GenerateLifFromXml regenerates the
                                // table from these two values, the pipe type and the notes.
                                xmlPipeInstallation.Width = maxWidth;
                                // Initialize gain and silt
                                xmlPipeInstallation.Gain = 0.9f;
                                // Gain and Silt are fixed values on every pipe, and
                                // GenerateLifFromXml never reads them back.
                                xmlPipeInstallation.Silt = 0;
                                break;
                            case InstallationTypes.RainGauge:
                                // Rain installations carry no type-specific fields. Only the
                                // common fields and devices after the switch are filled in.
                                xmlInst = new GARVOVAN.Profile.Utilities.XmlConfiguration.RainInstallation();
                                break;
                            case InstallationTypes.Weir:
                                xmlInst = new GARVOVAN.Profile.Utilities.XmlConfiguration.WeirInstallation();
                                GARVOVAN.Profile.Utilities.XmlConfiguration.WeirInstallation xmlWeirInstallation = xmlInst as GARVOVAN.Profile.Utilities.XmlConfiguration.WeirInstallation;
                                // As with pipes, the Description must be a WeirInstallation or the
                                // cast throws.
                                GARVOVAN.FileIO.WeirInstallation lifWeirInst = (GARVOVAN.FileIO.WeirInstallation)monitoringPoint.Description;

                                // The file stores weir types as 1-based values, and the XML enum
                                // starts at 300. Subtracting 1 maps file type 1 to 300 and type 3
                                // to 302. Anything that lands outside 300..311 falls back to 300,
                                // so an unknown weir type never reaches the cast below.
                                computation = (short)((int)lifWeirInst.Type + 300 - 1);
                                if (computation < 300 || computation > 311)
                                    computation = 300;

                                xmlWeirInstallation.WeirType = (GARVOVAN.Profile.Utilities.Core.WeirType)(int)computation;

                                // The weir dimensions are narrowed to float. GenerateLifFromXml
                                // has no weir case and reads none of these fields, so they are not
                                // written back into a file.
                                xmlWeirInstallation.Breadth = (float)lifWeirInst.BreadthOfCrest;
                                xmlWeirInstallation.Capacity = (float)lifWeirInst.MaximumCapacity;
                                xmlWeirInstallation.Coefficient = (float)lifWeirInst.Coefficient;
                                xmlWeirInstallation.Height = (float)lifWeirInst.HeightOfCrest;
                                xmlWeirInstallation.Length = (float)lifWeirInst.LengthOfWeir;
                                xmlWeirInstallation.Range = (float)lifWeirInst.MaximumRange;
                                break;
                            case InstallationTypes.Flume:
                                xmlInst = new GARVOVAN.Profile.Utilities.XmlConfiguration.FlumeInstallation();
                                GARVOVAN.Profile.Utilities.XmlConfiguration.FlumeInstallation xmlFlumeInstallation = xmlInst as GARVOVAN.Profile.Utilities.XmlConfiguration.FlumeInstallation;
                                GARVOVAN.FileIO.FlumeInstallation lifFlumeInst = (GARVOVAN.FileIO.FlumeInstallation)monitoringPoint.Description;

                                // Flume types use the same 1-based shift into the 400 range. File
                                // type 1 maps to 400 and type 7 to 406. Anything outside 400..406
                                // becomes 400.
                                computation = (short)((int)lifFlumeInst.Type + 400 - 1);
                                if (computation < 400 || computation > 406)
                                    computation = 400;

                                // Same fallback pattern as weirs. Worked example: file type 7
                                // gives 406 and is kept, while type 9 gives 408 and becomes 400.
                                xmlFlumeInstallation.FlumeType = (GARVOVAN.Profile.Utilities.Core.FlumeType)(int)computation;

                                // GenerateLifFromXml reads none of the flume's FlumeType,
                                // Capacity, Width or Range back.
                                xmlFlumeInstallation.Capacity = (float)lifFlumeInst.MaximumCapacity;
                                xmlFlumeInstallation.Width = (float)lifFlumeInst.Width;
                                xmlFlumeInstallation.Range = (float)lifFlumeInst.MaximumRange;
                                break;
                            case InstallationTypes.Stream:
                                xmlInst = new GARVOVAN.Profile.Utilities.XmlConfiguration.StreamInstallation();
                                GARVOVAN.Profile.Utilities.XmlConfiguration.StreamInstallation xmlStreamInstallation = xmlInst as GARVOVAN.Profile.Utilities.XmlConfiguration.StreamInstallation;
                                GARVOVAN.FileIO.StreamInstallation lifStreamInst = (GARVOVAN.FileIO.StreamInstallation)monitoringPoint.Description;

                                // Capacity and Range go one way only. GenerateLifFromXml reads
                                // neither of them nor the lookup entries.
                                xmlStreamInstallation.Capacity = (float)lifStreamInst.MaximumCapacity;
                                xmlStreamInstallation.Range = (float)lifStreamInst.MaximumRange;

                                // GetLookupTable may return null. In that case no entries are
                                // added, and Entries keeps whatever the StreamInstallation
                                // constructor gave it.
                                Array lut = (Array)lif.GetLookupTable(monitoringPoint.monitoringPointNumber);
                                if (lut != null)
                                {
                                    foreach (GARVOVAN.FileIO.LookupTableElement elem in lut)
                                    {
                                        // Each lookup row becomes one DepthQuantity, in table
                                        // order, with depth and quantity narrowed to float.
                                        xmlStreamInstallation.Entries.Add(new DepthQuantity() { Depth = (float)elem.Depth, Quantity = (float)elem.Quantity });
                                    }
                                }
                                break;
                            default:
                                // Any other installation type aborts the whole conversion. The
                                // caller wraps this error in the generation error message.
                                throw new Exception("Unsupported installation type");
                        }

                        // The file's point number is kept on the installation, and the device
                        // matching above depends on it.
                        xmlInst.Number = monitoringPoint.monitoringPointNumber;
                        // These location and basin fields, together with the five descriptions
                        // below, are written back by GenerateLifFromXml. Number is the exception:
                        // it is replaced there by the list position.
                        xmlInst.ClosestRainGauge = monitoringPoint.ClosestRainGauge;
                        xmlInst.DrainageBasinNumber = monitoringPoint.DrainageBasinNumber;
                        xmlInst.Elevation = (float)monitoringPoint.Elevation;
                        xmlInst.Latitude = (float)monitoringPoint.Latitude;
                        xmlInst.Longitude = (float)monitoringPoint.Longitude;
                        // Exactly five general descriptions are always added. GenerateLifFromXml
                        // reads indexes 0..4 back.
                        xmlInst.GeneralDescriptions.Add(monitoringPoint.GeneralDesc1);
                        xmlInst.GeneralDescriptions.Add(monitoringPoint.GeneralDesc2);
                        xmlInst.GeneralDescriptions.Add(monitoringPoint.GeneralDesc3);
                        xmlInst.GeneralDescriptions.Add(monitoringPoint.GeneralDesc4);
                        xmlInst.GeneralDescriptions.Add(monitoringPoint.GeneralDesc5);

                        
                        

                        // Every device in the file is checked against every point. If two points
                        // share a number, a device with that number is copied into both
                        // installations.
                        foreach (GARVOVAN.FileIO.Device lifDev in lifDevices)
                        {
                            // Devices are attached by monitoring point number. A device whose
                            // point number matches no monitoring point is not written to the XML.
                            if (lifDev.MonitoringPoint == xmlInst.Number)
                            {
                                GARVOVAN.FileIO.DeviceTypes devType = lifDev.Type;

                                // In each case the record's Description is cast to the class that
                                // the device type implies. A mismatch throws InvalidCastException
                                // and abandons the whole XML.
                                switch (devType)
                                {
                                    case DeviceTypes.Long8k:
                                        GARVOVAN.FileIO.Device8kSurcharge lif8k = (GARVOVAN.FileIO.Device8kSurcharge)lifDev.Description;
                                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoLongRangeDepth xml8k = new GARVOVAN.Profile.Utilities.XmlConfiguration.EchoLongRangeDepth();
                                        xml8k.Type = lifDev.Type;
                                        xml8k.InstallationNumber = lifDev.MonitoringPoint;
                                        xml8k.Active = lifDev.Active;
                                        xml8k.Name = lifDev.Name;

                                        // Every surcharge field set here is written back by
                                        // GetDevices. A field added on one side needs the matching
                                        // line on the other to survive a round trip.
                                        xml8k.Blanking = lif8k.Blanking;
                                        xml8k.Frequency = lif8k.Frequency;
                                        xml8k.GainControl = (int)lif8k.GainControl;
                                        xml8k.ManholeDepth = lif8k.ManholeDepth;
                                        xml8k.PhysicalOffset = lif8k.PhysicalOffset;
                                        xml8k.Power = lif8k.Power;
                                        xml8k.StoreData = lif8k.StoreData;
                                        xml8k.PressureStore = lif8k.PressureStore;

                                        xml8k.CompensatedTemperatureMarch = lif8k.MarchTemperature;
                                        xml8k.CompensatedTemperatureSeptember = lif8k.SeptemberTemperature;
                                        // The sensor value passes through its integer form.
                                        // GetDevices casts the enum back to short, so a numeric
                                        // value with no named member still comes back unchanged.
                                        xml8k.TemperatureSensor = (LongRangeWhichTemperature)(int)lif8k.TemperatureSensor;
                                        // HoldLastValue is the inverse of DisableCapacitance. The
                                        // reverse mapping in GetDevices negates it again, so the
                                        // round trip keeps the file value.
                                        xml8k.HoldLastValue = !lif8k.DisableCapacitance;
                                        xml8k.ElectronicOffset = lif8k.ElectronicOffset;

                                        xmlInst.Devices.Add(xml8k);
                                        break;
                                    case DeviceTypes.Rain9k:
                                        GARVOVAN.FileIO.Device9kRain lif9kRain = (GARVOVAN.FileIO.Device9kRain)lifDev.Description;
                                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoRain xml9kRain = new GARVOVAN.Profile.Utilities.XmlConfiguration.EchoRain();
                                        xml9kRain.InstallationNumber = lifDev.MonitoringPoint;
                                        xml9kRain.Active = lifDev.Active;
                                        xml9kRain.Name = lifDev.Name;

                                        xml9kRain.RainPerTip = lif9kRain.RainPerTip;
                                        xml9kRain.IntensityInterval = (short)lif9kRain.IntensityInterval;
                                        // LoggingMode 0 means synchronous and 1 means
                                        // asynchronous. Any other value leaves both flags false.
                                        // The reverse mapping writes 0 only when LogSynchronous is
                                        // set and 1 otherwise.
                                        xml9kRain.LogSynchronous = lif9kRain.LoggingMode == 0;
                                        xml9kRain.LogAsynchronous = lif9kRain.LoggingMode == 1;
                                        xml9kRain.LogIntensity = lif9kRain.LogIntensity;
                                        // UK intensity logging is accepted only when the normal
                                        // sample rate is 120. When activate is false the rate was
                                        // zeroed above, so any rain device with UK intensity set
                                        // makes the whole conversion fail.
                                        if (lif9kRain.LogUKIntensity && xmlMonitor.SampleRateNormal != 120)
                                            throw new Exception("Log UK Intensity is only valid with a 2 minute sample rate");
                                        // The check runs before the rain device is added. When it
                                        // throws, WriteXml is never reached, so no partial XML is
                                        // written for this location.
                                        xml9kRain.LogUKIntensity = lif9kRain.LogUKIntensity;                                      

                                        xmlInst.Devices.Add(xml9kRain);

                                        // Each rain device also produces an Alarm9k device that
                                        // carries only the rain alarm settings and fixed battery
                                        // and temperature flags. On the way back, those rain alarm
                                        // fields are read from the first Alarm9k found on the
                                        // installation.
                                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm xmlAlarm = new GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm();

                                        // The alarm takes Active and the point number from the
                                        // rain record but always gets the fixed name "Alarm",
                                        // whatever the rain device is called.
                                        xmlAlarm.Active = lifDev.Active;
                                        xmlAlarm.InstallationNumber = lifDev.MonitoringPoint;
                                        xmlAlarm.Name = "Alarm";
                                        xmlAlarm.Type = DeviceType.Alarm9k;

                                        xmlAlarm.BatteryDeadEnable = false;
                                        // GetDevices turns every Alarm9k into its own file record.
                                        // After a round trip, this generated alarm appears as an
                                        // extra Alarm9k device in the file, with BatteryLowEnable
                                        // true and its level thresholds unset.
                                        xmlAlarm.BatteryLowEnable = true;

                                        xmlAlarm.RainEnable = lif9kRain.AlarmEnable;
                                        xmlAlarm.RainThreshold = lif9kRain.AlarmThreshold;
                                        xmlAlarm.RainReturnToNormal = lif9kRain.AlarmReturnToNormal;

                                        xmlAlarm.TemperatureExternalEnable = false;
                                        xmlAlarm.TemperatureInternalEnable = false;
                                        xmlAlarm.TemperaturePseudoEnable = false;

                                        xmlInst.Devices.Add(xmlAlarm);
                                        break;
                                    // One Advanced9k record in the file becomes four XML devices:
                                    // notification, modem, battery and temperature. GetDevices
                                    // folds them back into a single Advanced9k record, so these
                                    // four must stay together on the same installation.
                                    case DeviceTypes.Advanced9k:
                                        // All four XML devices below copy Active and the point
                                        // number from this one record. Each gets a fixed name.
                                        // With this order kept, GetDevices meets "Notification"
                                        // first, so the rebuilt Advanced9k record is named
                                        // "Notification" rather than the record's original name.
                                        GARVOVAN.FileIO.Device9kAdvanced lif9kAdvanced = (GARVOVAN.FileIO.Device9kAdvanced)lifDev.Description;

                                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoNotification xml9kNotification = new GARVOVAN.Profile.Utilities.XmlConfiguration.EchoNotification();
                                        xml9kNotification.Active = lifDev.Active;
                                        xml9kNotification.InstallationNumber = lifDev.MonitoringPoint;
                                        xml9kNotification.Name = "Notification";
                                        xml9kNotification.Type = DeviceType.Notification9k;
                                        xml9kNotification.CheckInEnable = lif9kAdvanced.NotificationCheckInEnable;
                                        xml9kNotification.CheckInHour = lif9kAdvanced.NotificationCheckInHour;
                                        // Exactly five email and five SMS recipient slots are
                                        // copied. The XML recipient lists must already hold at
                                        // least five entries.
                                        for (short i = 0; i < 5; i++)
                                        {
                                            // The slots are overwritten by index. If a list holds
                                            // fewer than five entries, its indexer throws and the
                                            // conversion fails.
                                            xml9kNotification.EmailRecipients[i].Recipient = lif9kAdvanced.get_NotificationEmailRecipients(i);
                                            xml9kNotification.SmsRecipients[i].Recipient = lif9kAdvanced.get_NotificationSmsRecipients(i);
                                            xml9kNotification.SmsRecipients[i].StartHour = lif9kAdvanced.get_NotificationSmsStartHour(i);
                                            xml9kNotification.SmsRecipients[i].EndHour = lif9kAdvanced.get_NotificationSmsEndHour(i);
                                        }
                                        xml9kNotification.SmtpServer = lif9kAdvanced.NotificationSmtpServer;
                                        xml9kNotification.SmtpUsername = lif9kAdvanced.NotificationSmtpUsername;
                                        xml9kNotification.SmtpSenderAddress = lif9kAdvanced.NotificationSmtpSenderAddress;
                                        xml9kNotification.SmtpPassword = lif9kAdvanced.NotificationSmtpPassword;
                                        xml9kNotification.EmailNormalInterval = lif9kAdvanced.NotificationEmailNormalInterval;
                                        xml9kNotification.EmailFastInterval = lif9kAdvanced.NotificationEmailFastInterval;

                                        xmlInst.Devices.Add(xml9kNotification);

                                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoModem xml9kModem = new GARVOVAN.Profile.Utilities.XmlConfiguration.EchoModem();
                                        xml9kModem.Active = lifDev.Active;
                                        xml9kModem.InstallationNumber = lifDev.MonitoringPoint;
                                        xml9kModem.Name = "Modem Setup";
                                        xml9kModem.Type = DeviceType.Modem9k;

                                        // The record's integer is cast straight to
                                        // CellularModemAuthentication. GetDevices casts it back to
                                        // int, so any numeric value round trips.
                                        xml9kModem.AuthenticationType = (CellularModemAuthentication)lif9kAdvanced.ModemAuthenticationType;
                                        xml9kModem.ApnProvider = lif9kAdvanced.ModemApnProvider;
                                        xml9kModem.Username = lif9kAdvanced.ModemUsername;
                                        xml9kModem.Password = lif9kAdvanced.ModemPassword;

                                        xmlInst.Devices.Add(xml9kModem);

                                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoBattery xml9kBattery = new GARVOVAN.Profile.Utilities.XmlConfiguration.EchoBattery();
                                        xml9kBattery.Active = lifDev.Active;
                                        xml9kBattery.InstallationNumber = lifDev.MonitoringPoint;
                                        xml9kBattery.Name = "Battery";
                                        xml9kBattery.Type = DeviceType.Battery9k;

                                        // Battery9k gets only the two store flags. GetDevices
                                        // writes both back into BatteryStore and
                                        // BatteryStoreAverage on the shared record.
                                        xml9kBattery.StoreData = lif9kAdvanced.BatteryStore;
                                        xml9kBattery.StoreAverage = lif9kAdvanced.BatteryStoreAverage;

                                        xmlInst.Devices.Add(xml9kBattery);

                                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoTemperature xml9kTemperature = new GARVOVAN.Profile.Utilities.XmlConfiguration.EchoTemperature();
                                        xml9kTemperature.Active = lifDev.Active;
                                        xml9kTemperature.InstallationNumber = lifDev.MonitoringPoint;
                                        xml9kTemperature.Name = "Temperature";
                                        xml9kTemperature.Type = DeviceType.Temperature9k;

                                        // Three temperature channels are copied. The XML arrays
                                        // must already hold at least three entries.
                                        for (short i = 0; i < 3; i++)
                                        {
                                            // Channel i of each of the four arrays takes slot i of
                                            // the record. GetDevices writes the same three slots
                                            // back.
                                            xml9kTemperature.Enable[i] = lif9kAdvanced.get_TemperatureEnable(i);
                                            xml9kTemperature.Store[i] = lif9kAdvanced.get_TemperatureStore(i);
                                            xml9kTemperature.StoreAverage[i] = lif9kAdvanced.get_TemperatureStoreAverage(i);
                                            xml9kTemperature.StoreUsingSecondary[i] = lif9kAdvanced.get_TemperatureStoreUsingSecondary(i);
                                        }
                                        xml9kTemperature.CompensatedHigh = lif9kAdvanced.TemperatureCompensatedHigh;
                                        xml9kTemperature.CompensatedLow = lif9kAdvanced.TemperatureCompensatedLow;
                                        xml9kTemperature.ExternalPhysicalOffset = lif9kAdvanced.TemperatureExternalPhysicalOffset;
                                        xml9kTemperature.TargetedDistance = lif9kAdvanced.TemperatureTargetedDistance;

                                        xmlInst.Devices.Add(xml9kTemperature);
                                        break;
                                    case DeviceTypes.Clock9k:
                                        // The clock is built in a separate method because it can
                                        // throw for an empty or unknown time zone and needs a DST
                                        // rule lookup. Its exceptions still end up in this
                                        // method's catch.
                                        SetEchoClock(xmlInst, lifDev);
                                        break;
                                    case DeviceTypes.DataDelivery9k:
                                        GARVOVAN.FileIO.Device9kDataDelivery lif9kDataDelivery = (GARVOVAN.FileIO.Device9kDataDelivery)lifDev.Description;
                                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoDataDelivery xml9kDataDelivery = new GARVOVAN.Profile.Utilities.XmlConfiguration.EchoDataDelivery();
                                        xml9kDataDelivery.Active = lifDev.Active;
                                        xml9kDataDelivery.InstallationNumber = lifDev.MonitoringPoint;
                                        xml9kDataDelivery.Name = lifDev.Name;
                                        // Type is copied from the record so GetDevices matches
                                        // this device as DataDelivery9k on the way back.
                                        xml9kDataDelivery.Type = lifDev.Type;

                                        xml9kDataDelivery.FlowViewFastInterval = lif9kDataDelivery.FlowViewFastInterval;
                                        xml9kDataDelivery.FlowViewNormalInterval = lif9kDataDelivery.FlowViewNormalInterval;
                                        xml9kDataDelivery.FlowViewServer = lif9kDataDelivery.FlowViewServer;


                                        // Two FTP server slots are copied. FtpServers must already
                                        // hold at least two entries.
                                        for (short i = 0; i < 2; i++)
                                        {
                                            // CsvFormat and Mode pass through as numbers.
                                            // GetDevices writes them back as int and short, so
                                            // values outside the enums are kept.
                                            xml9kDataDelivery.FtpServers[i].CsvFormat = (EchoCsvFormat)lif9kDataDelivery.get_FtpCsvFormat(i);
                                            xml9kDataDelivery.FtpServers[i].EnableOperations = lif9kDataDelivery.get_FtpEnableOperations(i);
                                            xml9kDataDelivery.FtpServers[i].FastInterval = lif9kDataDelivery.get_FtpFastInterval(i);
                                            xml9kDataDelivery.FtpServers[i].Folder = lif9kDataDelivery.get_FtpFolder(i);
                                            xml9kDataDelivery.FtpServers[i].Mode = (FtpMode)lif9kDataDelivery.get_FtpMode(i);
                                            xml9kDataDelivery.FtpServers[i].NormalInterval = lif9kDataDelivery.get_FtpNormalInterval(i);
                                            xml9kDataDelivery.FtpServers[i].Password = lif9kDataDelivery.get_FtpPassword(i);
                                            xml9kDataDelivery.FtpServers[i].Server = lif9kDataDelivery.get_FtpServer(i);
                                            xml9kDataDelivery.FtpServers[i].Username = lif9kDataDelivery.get_FtpUsername(i);
                                        }

                                        xmlInst.Devices.Add(xml9kDataDelivery);
                                        break;
                                    case DeviceTypes.Alarm9k:
                                        // The rain alarm fields of a file Alarm9k are not read
                                        // here. If this record comes before the rain device in the
                                        // file, GetDevices finds this alarm first and takes the
                                        // rain alarm settings from it instead of from the alarm
                                        // generated for the rain device.
                                        GARVOVAN.FileIO.Device9kAlarm lif9kAlarm = (GARVOVAN.FileIO.Device9kAlarm)lifDev.Description;
                                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm xml9kAlarm = new GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm();
                                        xml9kAlarm.Active = lifDev.Active;
                                        xml9kAlarm.InstallationNumber = lifDev.MonitoringPoint;
                                        xml9kAlarm.Name = lifDev.Name;
                                        xml9kAlarm.Type = lifDev.Type;

                                        xml9kAlarm.LowLevelEnable = lif9kAlarm.LowLevelEnable;
                                        xml9kAlarm.LowLevelThreshold = lif9kAlarm.LowLevelThreshold;
                                        xml9kAlarm.HighLevelEnable = lif9kAlarm.HighLevelEnable;
                                        xml9kAlarm.HighLevelThreshold = lif9kAlarm.HighLevelThreshold;
                                        xml9kAlarm.HighHighEnable = lif9kAlarm.HighHighEnable;
                                        xml9kAlarm.HighHighThreshold = lif9kAlarm.HighHighThreshold;
                                        xml9kAlarm.FullPipeEnable = lif9kAlarm.FullPipeEnable;
                                        xml9kAlarm.FullPipeThreshold = lif9kAlarm.FullPipeThreshold;
                                        xml9kAlarm.OverflowEnable = lif9kAlarm.OverflowEnable;
                                        xml9kAlarm.UnidepthsToAverage = lif9kAlarm.UnidepthsToAverage;
                                        xml9kAlarm.TiltEnable = lif9kAlarm.TiltEnable;
                                        xml9kAlarm.TiltThreshold = lif9kAlarm.TiltThreshold;
                                        xml9kAlarm.BatteryLowEnable = lif9kAlarm.BatteryLowEnable;
                                        xml9kAlarm.BatteryLowThreshold = lif9kAlarm.BatteryLowThreshold;

                                        xmlInst.Devices.Add(xml9kAlarm);
                                        break;
                                    case DeviceTypes.Triton:
                                    case DeviceTypes.ShallowWell:
                                        // Both device types share the MLI description and the
                                        // TritonMli class, and Type keeps which one it was.
                                        // GetDevices has no case for either, so they are not
                                        // written back into a file.
                                        GARVOVAN.FileIO.DeviceMLI lifMli = (GARVOVAN.FileIO.DeviceMLI)lifDev.Description;
                                        GARVOVAN.Profile.Utilities.XmlConfiguration.TritonMli xmlMli = new GARVOVAN.Profile.Utilities.XmlConfiguration.TritonMli();

                                        xmlMli.Active = lifDev.Active;
                                        xmlMli.InstallationNumber = lifDev.MonitoringPoint;
                                        xmlMli.Name = lifDev.Name;
                                        xmlMli.Type = lifDev.Type;

                                        // DepthThreshold1 becomes the high threshold and
                                        // DepthThreshold2 the high-high threshold, in that order.
                                        xmlMli.HighThreshold = lifMli.DepthThreshold1;
                                        xmlMli.HighHighThreshold = lifMli.DepthThreshold2;

                                        xmlInst.Devices.Add(xmlMli);
                                        break;
                                    case DeviceTypes.Unknown:
                                    // Unknown and unlisted device types keep only their common
                                    // fields. GetDevices has no case for them, so they do not come
                                    // back into a file.
                                    default:
                                        GARVOVAN.Profile.Utilities.XmlConfiguration.GeneralDevice xmlGeneralDevice = new GARVOVAN.Profile.Utilities.XmlConfiguration.GeneralDevice();
                                        xmlGeneralDevice.Active = lifDev.Active;
                                        xmlGeneralDevice.InstallationNumber = lifDev.MonitoringPoint;
                                        xmlGeneralDevice.Name = lifDev.Name;
                                        xmlGeneralDevice.Type = lifDev.Type;
                                        xmlInst.Devices.Add(xmlGeneralDevice);
                                        break;
                                }
                            }
                        }

                        // Assign this installation to main structure
                        xmlMonitor.Installations.Add(xmlInst);
                    }

                    // make sure we have units information
                    if (unitsInformation == null)
                    {
                        // The fallback is a default-constructed UnitsInformation, so its factors
                        // and titles fill the eight Unit entries below.
                        unitsInformation = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
                    }

                    // Track the units we use in this installation
                    xmlMonitor.Formatting.Units.Add(new Unit(GARVOVAN.Profile.Utilities.Core.Units.Depth, unitsInformation.GetFactor(Units.Depth), unitsInformation.GetTitle(Units.Depth)));
                    xmlMonitor.Formatting.Units.Add(new Unit(GARVOVAN.Profile.Utilities.Core.Units.Elevation, unitsInformation.GetFactor(Units.Elevation), unitsInformation.GetTitle(Units.Elevation)));
                    xmlMonitor.Formatting.Units.Add(new Unit(GARVOVAN.Profile.Utilities.Core.Units.Height, unitsInformation.GetFactor(Units.Height), unitsInformation.GetTitle(Units.Height)));
                    xmlMonitor.Formatting.Units.Add(new Unit(GARVOVAN.Profile.Utilities.Core.Units.Precipitation, unitsInformation.GetFactor(Units.Precipitation), unitsInformation.GetTitle(Units.Precipitation)));
                    xmlMonitor.Formatting.Units.Add(new Unit(GARVOVAN.Profile.Utilities.Core.Units.Quantity, unitsInformation.GetFactor(Units.Quantity), unitsInformation.GetTitle(Units.Quantity)));
                    xmlMonitor.Formatting.Units.Add(new Unit(GARVOVAN.Profile.Utilities.Core.Units.Rate, unitsInformation.GetFactor(Units.Rate), unitsInformation.GetTitle(Units.Rate)));
                    xmlMonitor.Formatting.Units.Add(new Unit(GARVOVAN.Profile.Utilities.Core.Units.Velocity, unitsInformation.GetFactor(Units.Velocity), unitsInformation.GetTitle(Units.Velocity)));
                    xmlMonitor.Formatting.Units.Add(new Unit(GARVOVAN.Profile.Utilities.Core.Units.VolumeComposite, unitsInformation.GetFactor(Units.VolumeComposite), unitsInformation.GetTitle(Units.VolumeComposite)));

                    // Write out formatting
                    System.Globalization.DateTimeFormatInfo dtfi = CultureInfo.CurrentCulture.DateTimeFormat;
                    // The pattern follows the culture of the thread doing the conversion. Under
                    // en-US it is "M/d/yyyy h:mm:ss tt", so the same LIF can produce different XML
                    // on machines with different regional settings.
                    xmlMonitor.Formatting.DateTimeFormat = String.Format("{0} {1}", dtfi.ShortDatePattern, dtfi.LongTimePattern);
                    xmlMonitor.Formatting.CsvDecimal = csvDecimal;
                    xmlMonitor.Formatting.CsvDelimiter = csvDelimiter.ToString();

                    // Write file to disk
                    xmlMonitor.WriteXml(returnString);

                }
            }
            catch (Exception e)
            {
                // The original exception is kept as the inner exception.
                throw new Exception(String.Format("Error generating XML code: {0}", e.Message), e);
            }
            // The path is returned whether or not the LIF existed. Every failure above leaves
            // through the catch instead, so reaching this line means either the file was written
            // or there was no LIF to read.
            return returnString;
        }

        /// <summary>
        /// Adds a clock device built from the file's clock record. An empty time zone id throws
        /// here. An id that Windows does not know throws TimeZoneNotFoundException from
        /// FindSystemTimeZoneById.
        /// </summary>
        private void SetEchoClock(GARVOVAN.Profile.Utilities.XmlConfiguration.Installation inst, GARVOVAN.FileIO.Device lifDev)
        {
            // The Description must be a Device9kClock, and the cast runs before the empty check. A
            // null TimeZone makes the Length test throw NullReferenceException instead of the
            // configured message.
            GARVOVAN.FileIO.Device9kClock lif9kClock = (GARVOVAN.FileIO.Device9kClock)lifDev.Description;
            if (lif9kClock.TimeZone.Length == 0)
                throw new Exception("Time Zone device is not configured");

            try
            {
                GARVOVAN.Profile.Utilities.XmlConfiguration.EchoClock xml9kClock = new GARVOVAN.Profile.Utilities.XmlConfiguration.EchoClock();
                xml9kClock.Active = lifDev.Active;
                xml9kClock.InstallationNumber = lifDev.MonitoringPoint;
                xml9kClock.Name = lifDev.Name;
                xml9kClock.Type = lifDev.Type;

                // The id stored in the record is used as is. The XML keeps that raw id together
                // with the zone's base offset, not the current offset with daylight saving
                // applied.
                TimeZoneInfo tz = TimeZoneInfo.FindSystemTimeZoneById(lif9kClock.TimeZone);
                xml9kClock.TimeZone = lif9kClock.TimeZone;
                // The offset is written in TimeSpan text form, for example "-05:00:00" or
                // "01:00:00".
                xml9kClock.UTCOffset = tz.BaseUtcOffset.ToString();
                // The flag is copied now but may be cleared below. EnableDST ends up true in the
                // XML only when a DSTRule was actually filled in.
                xml9kClock.EnableDST = lif9kClock.EnableDST;

                // add dst
                if (xml9kClock.EnableDST)
                {
                    // get current time
                    DateTime localTime = DateTime.UtcNow + tz.BaseUtcOffset;

                    // localTime adds the base offset to UtcNow, so UTC 14:00 with an offset of
                    // -05:00 gives 09:00. Its Kind stays Utc, but DateTime comparisons use ticks
                    // only, so the rule test below still works on local wall time.
                    TimeZoneInfo.AdjustmentRule rule = null;
                    TimeZoneInfo.AdjustmentRule[] timeZonesRules = tz.GetAdjustmentRules();
                    // If several rules span the current time, the last one in the array wins. If
                    // none does, DST is switched off below rather than written without a rule.
                    foreach (TimeZoneInfo.AdjustmentRule adjustRule in timeZonesRules)
                    {
                        // Both bounds are strict. A rule whose DateStart or DateEnd equals
                        // localTime exactly is not picked.
                        if (adjustRule.DateStart < localTime && adjustRule.DateEnd > localTime)
                        {
                            rule = adjustRule;
                        }
                    }
                    if (rule != null)
                    {
                        TimeZoneInfo.TransitionTime transitionStart = rule.DaylightTransitionStart;
                        TimeZoneInfo.TransitionTime transitionEnd = rule.DaylightTransitionEnd;

                        // DaylightDelta becomes fractional hours, for example 1.0 for a one-hour
                        // shift or 0.5 for thirty minutes.
                        xml9kClock.DSTRule.Delta = (float)rule.DaylightDelta.TotalHours;
                        // Start and End are the rule's validity range taken from the adjustment
                        // rule, not this year's switch dates. The switch moments come from the
                        // transition fields below.
                        xml9kClock.DSTRule.Start = rule.DateStart;
                        xml9kClock.DSTRule.End = rule.DateEnd;
                        xml9kClock.DSTRule.TransitionStart.Month = (short)transitionStart.Month;
                        // For floating-date rules, Week is 1..5, where 5 means the last week of
                        // the month, and Day comes from the DayOfWeek value. Only the time-of-day
                        // parts of TimeOfDay are kept.
                        xml9kClock.DSTRule.TransitionStart.Week = (short)transitionStart.Week;
                        xml9kClock.DSTRule.TransitionStart.Day = (short)transitionStart.Day;
                        xml9kClock.DSTRule.TransitionStart.Hour = (short)transitionStart.TimeOfDay.Hour;
                        xml9kClock.DSTRule.TransitionStart.Minute = (short)transitionStart.TimeOfDay.Minute;
                        xml9kClock.DSTRule.TransitionStart.Second = (short)transitionStart.TimeOfDay.Second;
                        xml9kClock.DSTRule.TransitionEnd.Month = (short)transitionEnd.Month;
                        xml9kClock.DSTRule.TransitionEnd.Week = (short)transitionEnd.Week;
                        xml9kClock.DSTRule.TransitionEnd.Day = (short)transitionEnd.Day;
                        xml9kClock.DSTRule.TransitionEnd.Hour = (short)transitionEnd.TimeOfDay.Hour;
                        xml9kClock.DSTRule.TransitionEnd.Minute = (short)transitionEnd.TimeOfDay.Minute;
                        xml9kClock.DSTRule.TransitionEnd.Second = (short)transitionEnd.TimeOfDay.Second;
                    }
                    else
                    {
                        // When no rule spans the current time, DSTRule is left untouched.
                        // GetDevices later stores only EnableDST and the zone id, so this cleared
                        // flag is what reaches the file.
                        xml9kClock.EnableDST = false;
                    }
                }

                // add to installation
                inst.Devices.Add(xml9kClock);
            }
            catch
            {
                // Rethrowing keeps the original stack trace. The caller wraps the error into its
                // "Error generating XML code" message.
                throw;
            }
        }


        /// <summary>
        /// Returns the first device of the given type on the installation, or null if there is
        /// none.
        /// </summary>
        public GARVOVAN.Profile.Utilities.XmlConfiguration.Device GetDevice(DeviceType type, GARVOVAN.Profile.Utilities.XmlConfiguration.Installation inst)
        {
            // Scans in list order and stops at the first match. With several devices of one type,
            // only the earliest one added is returned. A null inst or a null Devices list throws.
            GARVOVAN.Profile.Utilities.XmlConfiguration.Device foundDevice = null;
            foreach (GARVOVAN.Profile.Utilities.XmlConfiguration.Device device in inst.Devices)
            {
                if (device.Type == type)
                {
                    foundDevice = device;
                    break;
                }
            }
            return foundDevice;
        }

        /// <summary>
        /// Turns an installation's XML devices back into file device records. TroubleShooting9k and
        /// any unlisted type produce no record.
        /// </summary>
        public List<GARVOVAN.FileIO.Device> GetDevices(GARVOVAN.Profile.Utilities.XmlConfiguration.Installation inst)
        {
            // File records are added in the order the XML devices first produce them. The combined
            // Advanced9k record therefore sits where the first of its four parts was found.
            List<GARVOVAN.FileIO.Device> lifDevices = new List<GARVOVAN.FileIO.Device>();
            // This lookup returns the first Alarm9k device on the installation, or null if there
            // is none. When it is null, the rain alarm fields of the file record keep their
            // defaults.
            GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm xmlAlarm = (GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm)GetDevice(DeviceType.Alarm9k, inst);
            // Declared outside the loop so the notification, modem, battery and temperature
            // devices all write into one record. It starts null on every call, so each
            // installation gets its own Advanced9k record.
            GARVOVAN.FileIO.Device9kAdvanced lif9kAdvanced = null;
            foreach (GARVOVAN.Profile.Utilities.XmlConfiguration.Device xmlDev in inst.Devices)
            {
                // Stays null in the cases that only update the shared Advanced9k record, and for
                // types that add nothing.
                GARVOVAN.FileIO.Device lifDev = null;

                // Cases switch on Type and then cast with as. A device whose Type does not match
                // its class gets a null reference, and the first property read on it throws
                // NullReferenceException.
                switch (xmlDev.Type)
                {
                    case DeviceType.Rain9k:
                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoRain xml9kRain = xmlDev as GARVOVAN.Profile.Utilities.XmlConfiguration.EchoRain;
                        lifDev = new GARVOVAN.FileIO.DeviceClass();
                        lifDev.Active = xmlDev.Active;
                        lifDev.MonitoringPoint = xmlDev.InstallationNumber;
                        lifDev.Name = xmlDev.Name;
                        lifDev.Type = xmlDev.Type;

                        GARVOVAN.FileIO.Device9kRain lif9kRain = new GARVOVAN.FileIO.Device9kRainClass();
                        lif9kRain.LogIntensity = xml9kRain.LogIntensity;
                        // Worked example: LogSynchronous true gives 0. LogAsynchronous true gives
                        // 1, and so does a device with both flags false.
                        lif9kRain.LoggingMode = xml9kRain.LogSynchronous ? (short)0 : (short)1;
                        lif9kRain.IntensityInterval = xml9kRain.IntensityInterval;
                        lif9kRain.LogUKIntensity = xml9kRain.LogUKIntensity;                        
                        lif9kRain.RainPerTip = xml9kRain.RainPerTip;
                        if (xmlAlarm != null)
                        {
                            lif9kRain.AlarmEnable = xmlAlarm.RainEnable;
                            lif9kRain.AlarmThreshold = xmlAlarm.RainThreshold;
                            lif9kRain.AlarmReturnToNormal = xmlAlarm.RainReturnToNormal;
                        }

                        lifDev.Description = lif9kRain;
                        lifDevices.Add(lifDev);
                        break;
                    case DeviceType.Long8k:
                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoLongRangeDepth xml8k = xmlDev as GARVOVAN.Profile.Utilities.XmlConfiguration.EchoLongRangeDepth;
                        lifDev = new GARVOVAN.FileIO.DeviceClass();
                        lifDev.Active = xmlDev.Active;
                        lifDev.MonitoringPoint = xmlDev.InstallationNumber;
                        lifDev.Name = xmlDev.Name;
                        lifDev.Type = xmlDev.Type;

                        GARVOVAN.FileIO.Device8kSurcharge lif8k = new GARVOVAN.FileIO.Device8kSurchargeClass();
                        lif8k.Blanking = xml8k.Blanking;
                        lif8k.MarchTemperature = xml8k.CompensatedTemperatureMarch;
                        lif8k.SeptemberTemperature = xml8k.CompensatedTemperatureSeptember;
                        lif8k.Frequency = xml8k.Frequency;
                        lif8k.GainControl = xml8k.GainControl;
                        lif8k.ManholeDepth = xml8k.ManholeDepth;
                        lif8k.PhysicalOffset = xml8k.PhysicalOffset;
                        lif8k.Power = xml8k.Power;
                        lif8k.PressureStore = xml8k.PressureStore;
                        lif8k.StoreData = xml8k.StoreData;
                        lif8k.TemperatureSensor = (short)xml8k.TemperatureSensor;
                        lif8k.DisableCapacitance = !xml8k.HoldLastValue;
                        lif8k.ElectronicOffset = xml8k.ElectronicOffset;

                        lifDev.Description = lif8k;
                        lifDevices.Add(lifDev);
                        break;
                    case DeviceType.Notification9k:
                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoNotification xml9kNotification = xmlDev as GARVOVAN.Profile.Utilities.XmlConfiguration.EchoNotification;
                        // The first of the notification, modem, battery or temperature devices
                        // creates the shared Advanced9k record. That first device's Active, Name
                        // and installation number become the record's. Later ones only fill in
                        // their own fields on the same record.
                        if (lif9kAdvanced == null)
                        {
                            // Type is forced to Advanced9k because none of the four XML device
                            // types matches the combined record.
                            lif9kAdvanced = new GARVOVAN.FileIO.Device9kAdvancedClass();
                            lifDev = new GARVOVAN.FileIO.DeviceClass();
                            lifDev.Active = xmlDev.Active;
                            lifDev.MonitoringPoint = xmlDev.InstallationNumber;
                            lifDev.Name = xmlDev.Name;
                            lifDev.Type = DeviceTypes.Advanced9k;
                            lifDev.Description = lif9kAdvanced;
                            lifDevices.Add(lifDev);
                        }
                        // These fields are set whether or not this device created the record. A
                        // second Notification9k on the same installation overwrites the values of
                        // the first.
                        lif9kAdvanced.NotificationCheckInEnable = xml9kNotification.CheckInEnable;
                        lif9kAdvanced.NotificationCheckInHour = xml9kNotification.CheckInHour;
                        // Five slots are written back, matching the five read in GenerateXmlCode.
                        // Both XML lists need at least five entries, or the indexer throws.
                        for (short i = 0; i < 5; i++)
                        {
                            lif9kAdvanced.set_NotificationEmailRecipients(i, xml9kNotification.EmailRecipients[i].Recipient);
                            lif9kAdvanced.set_NotificationSmsRecipients(i, xml9kNotification.SmsRecipients[i].Recipient);
                            lif9kAdvanced.set_NotificationSmsStartHour(i, xml9kNotification.SmsRecipients[i].StartHour);
                            lif9kAdvanced.set_NotificationSmsEndHour(i, xml9kNotification.SmsRecipients[i].EndHour);
                        }
                        lif9kAdvanced.NotificationSmtpSenderAddress = xml9kNotification.SmtpSenderAddress;
                        lif9kAdvanced.NotificationSmtpServer = xml9kNotification.SmtpServer;
                        lif9kAdvanced.NotificationSmtpUsername = xml9kNotification.SmtpUsername;
                        lif9kAdvanced.NotificationSmtpPassword = xml9kNotification.SmtpPassword;
                        lif9kAdvanced.NotificationEmailNormalInterval = xml9kNotification.EmailNormalInterval;
                        lif9kAdvanced.NotificationEmailFastInterval = xml9kNotification.EmailFastInterval;
                        break;
                    case DeviceType.Modem9k:
                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoModem xml9kModem = xmlDev as GARVOVAN.Profile.Utilities.XmlConfiguration.EchoModem;
                        if (lif9kAdvanced == null)
                        {
                            lif9kAdvanced = new GARVOVAN.FileIO.Device9kAdvancedClass();
                            lifDev = new GARVOVAN.FileIO.DeviceClass();
                            lifDev.Active = xmlDev.Active;
                            lifDev.MonitoringPoint = xmlDev.InstallationNumber;
                            lifDev.Name = xmlDev.Name;
                            lifDev.Type = DeviceTypes.Advanced9k;
                            lifDev.Description = lif9kAdvanced;
                            lifDevices.Add(lifDev);
                        }
                        // The modem fields go into the shared record, next to whatever the
                        // notification, battery or temperature devices have set.
                        lif9kAdvanced.ModemApnProvider = xml9kModem.ApnProvider;
                        lif9kAdvanced.ModemAuthenticationType = (int)xml9kModem.AuthenticationType;
                        lif9kAdvanced.ModemUsername = xml9kModem.Username;
                        lif9kAdvanced.ModemPassword = xml9kModem.Password;
                        break;
                    case DeviceType.Battery9k:
                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoBattery xml9kBattery = xmlDev as GARVOVAN.Profile.Utilities.XmlConfiguration.EchoBattery;
                        if (lif9kAdvanced == null)
                        {
                            lif9kAdvanced = new GARVOVAN.FileIO.Device9kAdvancedClass();
                            lifDev = new GARVOVAN.FileIO.DeviceClass();
                            lifDev.Active = xmlDev.Active;
                            lifDev.MonitoringPoint = xmlDev.InstallationNumber;
                            lifDev.Name = xmlDev.Name;
                            lifDev.Type = DeviceTypes.Advanced9k;
                            lifDev.Description = lif9kAdvanced;
                            lifDevices.Add(lifDev);
                        }
                        // The battery flags land on the same Advanced9k record, whichever of the
                        // four devices created it.
                        lif9kAdvanced.BatteryStore = xml9kBattery.StoreData;
                        lif9kAdvanced.BatteryStoreAverage = xml9kBattery.StoreAverage;
                        break;
                    case DeviceType.Temperature9k:
                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoTemperature xml9kTemperature = xmlDev as GARVOVAN.Profile.Utilities.XmlConfiguration.EchoTemperature;
                        if (lif9kAdvanced == null)
                        {
                            lif9kAdvanced = new GARVOVAN.FileIO.Device9kAdvancedClass();
                            lifDev = new GARVOVAN.FileIO.DeviceClass();
                            lifDev.Active = xmlDev.Active;
                            lifDev.MonitoringPoint = xmlDev.InstallationNumber;
                            lifDev.Name = xmlDev.Name;
                            lifDev.Type = DeviceTypes.Advanced9k;
                            lifDev.Description = lif9kAdvanced;
                            lifDevices.Add(lifDev);
                        }
                        // Three temperature slots are written back. Each of the four XML arrays
                        // needs at least three entries.
                        for (short i = 0; i < 3; i++)
                        {
                            lif9kAdvanced.set_TemperatureEnable(i, xml9kTemperature.Enable[i]);
                            lif9kAdvanced.set_TemperatureStore(i, xml9kTemperature.Store[i]);
                            lif9kAdvanced.set_TemperatureStoreAverage(i, xml9kTemperature.StoreAverage[i]);
                            lif9kAdvanced.set_TemperatureStoreUsingSecondary(i, xml9kTemperature.StoreUsingSecondary[i]);
                        }
                        lif9kAdvanced.TemperatureCompensatedHigh = xml9kTemperature.CompensatedHigh;
                        lif9kAdvanced.TemperatureCompensatedLow = xml9kTemperature.CompensatedLow;
                        lif9kAdvanced.TemperatureExternalPhysicalOffset = xml9kTemperature.ExternalPhysicalOffset;
                        lif9kAdvanced.TemperatureTargetedDistance = xml9kTemperature.TargetedDistance;
                        break;
                    case DeviceType.DataDelivery9k:
                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoDataDelivery xml9kDataDelivery = xmlDev as GARVOVAN.Profile.Utilities.XmlConfiguration.EchoDataDelivery;
                        lifDev = new GARVOVAN.FileIO.DeviceClass();
                        lifDev.Active = xmlDev.Active;
                        lifDev.MonitoringPoint = xmlDev.InstallationNumber;
                        lifDev.Name = xmlDev.Name;
                        lifDev.Type = xmlDev.Type;
                        GARVOVAN.FileIO.Device9kDataDelivery lif9kDataDelivery = new GARVOVAN.FileIO.Device9kDataDeliveryClass();
                        lif9kDataDelivery.FlowViewFastInterval = xml9kDataDelivery.FlowViewFastInterval;
                        lif9kDataDelivery.FlowViewNormalInterval = xml9kDataDelivery.FlowViewNormalInterval;
                        lif9kDataDelivery.FlowViewServer = xml9kDataDelivery.FlowViewServer;

                        // Two FTP slots are written back. FtpServers needs at least two entries.
                        for (short i = 0; i < 2; i++)
                        {
                            lif9kDataDelivery.set_FtpCsvFormat(i, (int)xml9kDataDelivery.FtpServers[i].CsvFormat);
                            lif9kDataDelivery.set_FtpEnableOperations(i, xml9kDataDelivery.FtpServers[i].EnableOperations);
                            lif9kDataDelivery.set_FtpFastInterval(i, xml9kDataDelivery.FtpServers[i].FastInterval);
                            lif9kDataDelivery.set_FtpFolder(i, xml9kDataDelivery.FtpServers[i].Folder);
                            lif9kDataDelivery.set_FtpMode(i, (short)xml9kDataDelivery.FtpServers[i].Mode);
                            lif9kDataDelivery.set_FtpNormalInterval(i, xml9kDataDelivery.FtpServers[i].NormalInterval);
                            lif9kDataDelivery.set_FtpPassword(i, xml9kDataDelivery.FtpServers[i].Password);
                            lif9kDataDelivery.set_FtpServer(i, xml9kDataDelivery.FtpServers[i].Server);
                            lif9kDataDelivery.set_FtpUsername(i, xml9kDataDelivery.FtpServers[i].Username);
                        }

                        lifDev.Description = lif9kDataDelivery;
                        lifDevices.Add(lifDev);
                        break;
                    case DeviceType.Alarm9k:
                        // Every Alarm9k becomes its own file record, including alarms generated
                        // from rain devices. Only the non-rain alarm fields are written into it,
                        // because the rain ones go into the rain record instead.
                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm xml9kAlarm = xmlDev as GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm;
                        lifDev = new GARVOVAN.FileIO.DeviceClass();
                        lifDev.Active = xmlDev.Active;
                        lifDev.MonitoringPoint = xmlDev.InstallationNumber;
                        lifDev.Name = xmlDev.Name;
                        lifDev.Type = xmlDev.Type;
                        GARVOVAN.FileIO.Device9kAlarm lif9kAlarm = new GARVOVAN.FileIO.Device9kAlarmClass();

                        lif9kAlarm.LowLevelEnable = xml9kAlarm.LowLevelEnable;
                        lif9kAlarm.LowLevelThreshold = xml9kAlarm.LowLevelThreshold;
                        lif9kAlarm.HighLevelEnable = xml9kAlarm.HighLevelEnable;
                        lif9kAlarm.HighLevelThreshold = xml9kAlarm.HighLevelThreshold;
                        lif9kAlarm.HighHighEnable = xml9kAlarm.HighHighEnable;
                        lif9kAlarm.HighHighThreshold = xml9kAlarm.HighHighThreshold;
                        lif9kAlarm.FullPipeEnable = xml9kAlarm.FullPipeEnable;
                        lif9kAlarm.FullPipeThreshold = xml9kAlarm.FullPipeThreshold;
                        lif9kAlarm.OverflowEnable = xml9kAlarm.OverflowEnable;
                        lif9kAlarm.UnidepthsToAverage = xml9kAlarm.UnidepthsToAverage;
                        lif9kAlarm.TiltEnable = xml9kAlarm.TiltEnable;
                        lif9kAlarm.TiltThreshold = xml9kAlarm.TiltThreshold;
                        lif9kAlarm.BatteryLowEnable = xml9kAlarm.BatteryLowEnable;
                        lif9kAlarm.BatteryLowThreshold = xml9kAlarm.BatteryLowThreshold;

                        lifDev.Description = lif9kAlarm;
                        lifDevices.Add(lifDev);
                        break;
                    case DeviceType.Clock9k:
                        GARVOVAN.Profile.Utilities.XmlConfiguration.EchoClock xml9kClock = xmlDev as GARVOVAN.Profile.Utilities.XmlConfiguration.EchoClock;
                        lifDev = new GARVOVAN.FileIO.DeviceClass();
                        lifDev.Active = xmlDev.Active;
                        lifDev.MonitoringPoint = xmlDev.InstallationNumber;
                        lifDev.Name = xmlDev.Name;
                        lifDev.Type = xmlDev.Type;
                        GARVOVAN.FileIO.Device9kClock lif9kClock = new GARVOVAN.FileIO.Device9kClockClass();
                        // Only EnableDST and the zone id are stored. The XML's UTC offset and DST
                        // rule are dropped here, and SetEchoClock works them out again from the id
                        // on the next LIF to XML conversion.
                        lif9kClock.EnableDST = xml9kClock.EnableDST;
                        lif9kClock.TimeZone = xml9kClock.TimeZone;
                        lifDev.Description = lif9kClock;
                        lifDevices.Add(lifDev);
                        break;
                    // This type has no counterpart in the file, so it is skipped on purpose.
                    case DeviceType.TroubleShooting9k:
                        break;
                }
            }
            // XML devices whose type has no case, such as GeneralDevice and TritonMli entries, add
            // nothing to this list.
            return lifDevices;
        }

        /// <summary>
        /// Builds an in-memory LIF from an XML monitor. The file's Create call runs first, before
        /// any monitors, points or devices are set.
        /// </summary>
        public GARVOVAN.FileIO.Lif GenerateLifFromXml(GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor xmlMon)
        {
            GARVOVAN.FileIO.Lif lifMon = new GARVOVAN.FileIO.LifClass();
            // Create runs before the monitors, points and devices below are assigned to lifMon,
            // and those assignments depend on it having run first.
            lifMon.Create(xmlMon.Name);


            // Create Monitor Object
            GARVOVAN.FileIO.Monitor monitor = new GARVOVAN.FileIO.MonitorClass();
            monitor.SerialNumber = xmlMon.SerialNumber;
            // The address is inserted as given. Worked example: TCP_IP with address "COM3" gives
            // "TCPIP:COM3", which GenerateXmlCode reads back as TCP_IP with address "COM3".
            switch (xmlMon.Communication.ConnectionType)
            {
                case ConnectionType.FTP:
                    // The prefixes written here are upper case. The reader above compares prefixes
                    // in lower case.
                    monitor.LinkPath = String.Format("FTP:{0}", xmlMon.Communication.Address);
                    break;
                case ConnectionType.Modem:
                    monitor.LinkPath = String.Format("MODEM:{0}", xmlMon.Communication.Address);
                    break;
                case ConnectionType.TCP_IP:
                    monitor.LinkPath = String.Format("TCPIP:{0}", xmlMon.Communication.Address);
                    break;
                case ConnectionType.Serial:
                default:
                    monitor.LinkPath = String.Format("SERIAL:{0}", xmlMon.Communication.Address);
                    break;
            }
            lifMon.TimeZoneOffset = xmlMon.TimeZoneOffset;
            monitor.ModbusID = (short)xmlMon.Communication.ModbusID;
            // Rates at or above 100000, such as the fixed 115200 written by GenerateXmlCode,
            // cannot be stored as a short. They are replaced with 19200.
            if (xmlMon.Communication.BaudRate < 100000)
                monitor.BaudRate = (short)xmlMon.Communication.BaudRate;
            else
                monitor.BaudRate = (short)19200;

            // Series is also passed to UpdatePipeTable for each pipe below, so it must be set
            // before the device loop.
            monitor.Series = (short)xmlMon.Series;
            // The monitor type is always written as 2.
            monitor.Type = 2;
            GARVOVAN.FileIO.x600Description description = new GARVOVAN.FileIO.x600DescriptionClass();
            description.NormalRate = xmlMon.SampleRateNormal;
            description.Limited = xmlMon.Model;
            description.LastAutoStartTime = xmlMon.Collect.AutoCollectStartTime;
            description.FastRate = xmlMon.SampleRateFast;
            // The scan rates go into SamplerRate and VariableRate, which GenerateXmlCode never
            // reads. Its scan rates come from FastRate instead.
            description.SamplerRate = xmlMon.ScanRateFast;
            description.VariableRate = xmlMon.ScanRateNormal;
            description.ModbusResponseDelay = xmlMon.Communication.ModbusResponseDelay;
            description.CollectStartTime = xmlMon.Collect.ManualCollectStartTime;
            description.CollectEndTime = xmlMon.Collect.ManualCollectEndTime;
            description.AutoCollect = xmlMon.Collect.AutoCollect;
            monitor.Description = description;
            // DispatchWrapper makes each element marshal as an IDispatch in the COM array
            // property.
            lifMon.Monitors = new DispatchWrapper[] { new DispatchWrapper(monitor) };


            // Create MonitoringPoint Objects
            int numberOfMP = xmlMon.Installations.Count;
            // The array has one slot per installation. An empty Installations list gives an empty
            // array, and the device loop below then runs zero times.
            DispatchWrapper[] monitoringPoints = new DispatchWrapper[numberOfMP];
            // An Int16 index is used so it can be assigned to monitoringPointNumber and passed to
            // UpdatePipeTable without casts. It is reused by all three loops.
            Int16 i = 0;
            for (i = 0; i < numberOfMP; i++)
            {
                GARVOVAN.Profile.Utilities.XmlConfiguration.Installation xmlInst = xmlMon.Installations[i];
                GARVOVAN.FileIO.MonitoringPoint lifMonPoint = new GARVOVAN.FileIO.MonitoringPointClass();

                // Monitoring points are renumbered by list position. Device records keep their
                // InstallationNumber, so these two agree only when installations are numbered from
                // 0 in list order.
                lifMonPoint.monitoringPointNumber = i;
                // The type defaults to pipe. Only Rain changes it, and every other installation
                // type goes through the pipe branch below.
                lifMonPoint.InstallationType = InstallationTypes.Pipe;
                lifMonPoint.Elevation = xmlInst.Elevation;
                lifMonPoint.Latitude = xmlInst.Latitude;
                lifMonPoint.Longitude = xmlInst.Longitude;
                lifMonPoint.ClosestRainGauge = xmlInst.ClosestRainGauge;
                lifMonPoint.DrainageBasinNumber = xmlInst.DrainageBasinNumber;
                // Five descriptions are always written, so GeneralDescriptions must hold at least
                // five entries.
                lifMonPoint.NumOfGeneralDesc = (short)5;
                lifMonPoint.GeneralDesc1 = xmlInst.GeneralDescriptions[0];
                lifMonPoint.GeneralDesc2 = xmlInst.GeneralDescriptions[1];
                lifMonPoint.GeneralDesc3 = xmlInst.GeneralDescriptions[2];
                lifMonPoint.GeneralDesc4 = xmlInst.GeneralDescriptions[3];
                lifMonPoint.GeneralDesc5 = xmlInst.GeneralDescriptions[4];


                GARVOVAN.Profile.Utilities.Core.InstallationType type = xmlInst.Type;
                switch (type)
                {
                    case InstallationType.Pipe:
                    default:
                        GARVOVAN.FileIO.PipeInstallation lifPipeInst = new GARVOVAN.FileIO.PipeInstallationClass();
                        GARVOVAN.Profile.Utilities.XmlConfiguration.PipeInstallation xmlPipeInst = xmlInst as GARVOVAN.Profile.Utilities.XmlConfiguration.PipeInstallation;
                        // The as cast yields null for installation classes that are not pipes.
                        // They get a pipe description whose Height, Width, friction and
                        // computation are never set here.
                        if (xmlPipeInst != null)
                        {
                            lifPipeInst.Height = (float)xmlPipeInst.Height;
                            lifPipeInst.Width = (float)xmlPipeInst.Width;
                        }
                        lifMonPoint.Description = lifPipeInst;

                        if (xmlPipeInst != null)
                        {
                            lifPipeInst.FrictionFactorTable = xmlPipeInst.FrictionFactor;
                            // PipeType goes back as its numeric value, so 205 stays 205.
                            // GenerateXmlCode clamps the value to 200 through 210 on the next
                            // read.
                            lifPipeInst.Computation = (short)xmlPipeInst.PipeType;
                        }
                        break;
                    case InstallationType.Rain:
                        lifMonPoint.InstallationType = InstallationTypes.RainGauge;
                        GARVOVAN.FileIO.RainGaugeInstallation lifRainInst = new GARVOVAN.FileIO.RainGaugeInstallationClass();
                        // No Description underneath this type
                        lifMonPoint.Description = lifRainInst;
                        break;
                }


                monitoringPoints[i] = new DispatchWrapper(lifMonPoint);
            }
            // All monitoring points are assigned in one go, before UpdatePipeTable runs for any of
            // them in the next loop.
            lifMon.MonitoringPoints = monitoringPoints;


            // Create Device Objects
            List<GARVOVAN.FileIO.Device> lifDevices = new List<GARVOVAN.FileIO.Device>();
            // Devices are gathered into one list in installation order, and within each
            // installation in the order GetDevices returns them.
            for (i = 0; i < numberOfMP; i++)
            {
                GARVOVAN.Profile.Utilities.XmlConfiguration.Installation xmlInst = xmlMon.Installations[i];

                // The pipe table is rebuilt only after the monitoring points have been set on
                // lifMon, using the monitor's series, the pipe type, the description, height and
                // width.
                if (xmlInst.Type == InstallationType.Pipe)
                {
                    GARVOVAN.Profile.Utilities.XmlConfiguration.PipeInstallation xmlPipeInst = xmlInst as GARVOVAN.Profile.Utilities.XmlConfiguration.PipeInstallation;
                    // The as result is used without a null check. An installation whose Type is
                    // Pipe but which is not a PipeInstallation throws NullReferenceException here.
                    // The index i is the renumbered point, not xmlInst.Number.
                    LifHelper.UpdatePipeTable(lifMon, monitor.Series, i, xmlPipeInst.PipeType, xmlPipeInst.Description, (float)xmlPipeInst.Height, (float)xmlPipeInst.Width);
                }

                // Each device keeps the InstallationNumber stored in the XML, so it points at the
                // right monitoring point only when that number equals i.
                lifDevices.AddRange(GetDevices(xmlInst));
            }
            // When no installation yields a device, the Devices property is left unset rather than
            // given an empty array.
            if (lifDevices.Count > 0)
            {
                // The devices are wrapped in list order. The file's device order therefore follows
                // installation order first, then each GetDevices result.
                DispatchWrapper[] devices = new DispatchWrapper[lifDevices.Count];
                for (i = 0; i < lifDevices.Count; i++)
                {
                    GARVOVAN.FileIO.Device lifDev = lifDevices[i];
                    devices[i] = new DispatchWrapper(lifDev);
                }
                lifMon.Devices = devices;
            }



            // The LIF exists only in memory. Nothing in this method writes it to disk.
            return lifMon;
        }
    }
}
