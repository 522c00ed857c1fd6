/*
 * Gathers monitor status or configuration data into a list of description/value rows and shows
 * them in a print preview. Each public Display method fills the shared results list, then calls
 * Display, which opens a modal preview over a PrintDocument. PrintPageHandler then draws up to
 * MaxLines rows per page, and resultIndex carries the position from one page to the next. Labels
 * come from a localization ResourceManager, and the temperature and battery rows depend on the
 * monitor type and model number.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public class DisplayResults
    {
        /// <summary>
        /// Rows per page. At 0.125 inch spacing, 75 rows take 9.375 inches below the half-inch top
        /// margin.
        /// </summary>
        private const int MaxLines = 75;

        private MonitorType monType = MonitorType.TritonPlus;
        private UnitsInformation unitsInformation = null;
        private String locationName = null;
        /// <summary>
        /// Holds DisplayItem objects only; PrintPageHandler casts each element back to DisplayItem.
        /// </summary>
        private ArrayList results = new ArrayList();
        private int currentPage = 0;
        /// <summary>
        /// Index of the next row to draw. It persists across PrintPage events so that each page
        /// carries on where the last one stopped.
        /// </summary>
        private int resultIndex = 0;

        /// <summary>
        /// The font height and the line step are both 0.125 inch, so consecutive rows sit directly
        /// under one another.
        /// </summary>
        private float fontSize = 0.125f;
        private float textOffset = 0.125f;

        private Font font = null;
        private Pen pen = null;
        private SolidBrush black = null;
        private StringFormat format = null;

        private ResourceManager resourceManager = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="locName"></param>
        /// <param name="type"></param>
        /// <param name="units"></param>
        public DisplayResults(string locName, MonitorType type, UnitsInformation units)
        {
            locationName = locName;
            monType = type;
            unitsInformation = units;

            // The size is in inches to match the Inch page unit that PrintPageHandler sets.
            font = new Font("Arial", fontSize, FontStyle.Regular, GraphicsUnit.Inch);
            pen = new Pen(Color.Black, 0);
            black = new SolidBrush(Color.Black);
            format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Near;

            // It must run before any Display method, since every label lookup goes through
            // resourceManager.
            LoadResourceManager();
        }

        /// <summary>
        /// Loads the resource manager for localization
        /// </summary>
        private void LoadResourceManager()
        {
            // The base name must match the embedded resource's full name, including its casing, or
            // the lookups fail at runtime.
            resourceManager = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", GetType().Assembly);
        }

        /// <summary>
        /// This method will parse, format and print the yapp status
        /// </summary>
        /// <param name="status"></param>
        public void DisplayYappStatus(MonitorStatus status)
        {
            // The results list isn't cleared here, so these rows are appended after any left from
            // earlier calls on the same instance.
            results.Add(new DisplayItem(resourceManager.GetString("strMonitorStatus"), locationName));
            AddDateTime( resourceManager.GetString("strCurrentHostTime"),  status.CurrentHostTime);
            AddDateTime(resourceManager.GetString("strCurrentMonitorTime"), status.CurrentMonitorTime);
            AddDateTime(resourceManager.GetString("strOldestEntryTime"), status.DataStartTime);
            AddDateTime(resourceManager.GetString("strNewestEntryTime"), status.DataEndTime);

            // Echo monitors get a fixed English label, and every other type gets the localized
            // scan-interval label.
            switch(monType)
            {
                case MonitorType.Echo:
                    results.Add(new DisplayItem("Scan Interval", status.SampleRate));
                    break;
                default:
                    results.Add(new DisplayItem(resourceManager.GetString("strMonitorScanInterval"), status.SampleRate));
                    break;
            }

            // get the monitor temperature and convert from Celsius to Fahrenheit if necessary, then apply the display units

            float temperature = status.MonitorTemperature;
            // The model match ignores case. This flag decides both whether the temperature is
            // converted and which version and communications rows follow.
            bool x800And900 = string.Compare(status.ModelNumber, "X800", true) == 0 || string.Compare(status.ModelNumber, "X900", true) == 0;
            if (!x800And900)
                temperature = UnitsInformation.ConvertCtoF(temperature);
            // The temperature is in Fahrenheit at this point on both paths, and it is then scaled
            // to the configured display units for the monitor-temperature unit.
            temperature = unitsInformation.ApplyFactor(temperature, Units.uMonitorTemp);

            results.Add(new DisplayItem(resourceManager.GetString("strMonitorTemperature"), String.Format("{0} {1}", temperature.ToString("F2"), unitsInformation.GetTitle(Units.uMonitorTemp))));
            
            // Models other than X800/X900 show an EPROM version and a communications status.
            // X800/X900 models show a firmware version and a modem flag instead, both built from
            // the same status fields.
            if(!x800And900)
            {
                results.Add(new DisplayItem(resourceManager.GetString("strEpromVersion"), status.PromVersion));
                results.Add(new DisplayItem(resourceManager.GetString("strLocalCommunicationsStatus"), status.LocalCommunicationsStatus == true ? "Error" : "OK"));
            }
            else
            {
                results.Add(new DisplayItem(resourceManager.GetString("strFirmwareVersion"), status.PromVersion));

                // An X900 always reports a modem. An X800 reports one only when
                // LocalCommunicationsStatus is true; for example, an X800 with false shows "No".
                bool hasModem = status.LocalCommunicationsStatus == true || string.Compare(status.ModelNumber, "X900", true) == 0;
                results.Add(new DisplayItem(resourceManager.GetString("strMultiBlockModem"), hasModem == true ? "Yes" : "No"));
            }

            results.Add(new DisplayItem(resourceManager.GetString("strModelNumber"), status.ModelNumber));
            results.Add(new DisplayItem(resourceManager.GetString("strBasicCodeProgramStatus"), status.BasicProgramFlag == true ? "Error" : "OK"));
            results.Add(new DisplayItem(resourceManager.GetString("strBasicCodeFault"), status.BasicFaultStatus));
            results.Add(new DisplayItem(resourceManager.GetString("strEventsPendingStatus"), status.EventsPendingStatus));
            results.Add(new DisplayItem(resourceManager.GetString("strAbnormalResets"), status.NumberOfAbnormalResets));
            // The low-voltage threshold comes from the monitor type, so the same reading can be
            // flagged on one type and not on another.
            results.Add(new DisplayItem(resourceManager.GetString("strBatteryVoltage"), GetVoltageString(status.BatteryVoltage, GetLowVoltage())));

            // The signal-strength row appears only when a TCP/IP modem is present, so the total
            // row count varies.
            if (status.TcpIpModemPresent == true)
            {
                results.Add(new DisplayItem(resourceManager.GetString("strTcpIpSignalStrength"), string.Format("{0:F0} dB", status.TcpIpModemSignalStrength)));
            }
            
            // Opens the preview modally and returns only after the user closes it.
            Display();
        }

        /// <summary>
        /// Provides the low battery value based on the monitor type
        /// </summary>
        /// <returns></returns> 
        private float GetLowVoltage()
        {
            float voltage = 0f;

            // Any type not listed, including TritonPlus, falls to the 7.5 V threshold.
            switch (monType)
            {
                case MonitorType.Echo:
                    voltage = 6.5f;
                    break;
                case MonitorType.RainAlertIII:
                    voltage = 6.0f;
                    break;
                case MonitorType.TritonPlus:
                default:
                    voltage = 7.5f;
                    break;
            }

            return voltage;
        }

        /// <summary>
        /// Returns a string with appended warning notification depending on the voltage
        /// </summary>
        /// <param name="voltage"></param>
        /// <returns></returns> 
        private string GetVoltageString(float voltage, float lowVoltage)
        {
            string result = string.Format("{0:F1} V", voltage);
            // A reading equal to the threshold counts as low. For example, 7.5 V on a TritonPlus
            // gives "7.5 V Low", since the enum's ToString yields the member name.
            if (voltage <= lowVoltage) {
                result += " ";
                result += CollectWarnings.Low.ToString();
            }
            return result;
        }

        /// <summary>
        /// This method converts a system variable type into a viable string.  Generated by splitting on the capitals
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private string FormatSystemVariableString( SystemVariable type )
        {
            string temp = string.Empty;

            // This member takes a dedicated localized label instead of the name-splitting below.
            if( type == SystemVariable.vArbitratedUltrasonic )
            {
                temp = resourceManager.GetString("strArbitratedUltraRange");
            }
            else
            {
                string value = type.ToString();
                for( int x = 0; x < value.Length; x++ )
                {
                    // A space goes in front of an uppercase letter or digit that is neither first
                    // nor last and follows no capital, punctuation, separator or symbol. For
                    // example, "vAbc1" becomes "v Abc1": the trailing 1 is last, so it stays
                    // attached, and "vABC" becomes "v ABC".
                    if( ( char.IsNumber( value, x ) || char.IsUpper( value, x ) ) && ( x != 0 ) && ( x != value.Length - 1 ) )
                    {
                        char chk = value[x-1];
                        if( !char.IsPunctuation( chk ) && !char.IsUpper( chk ) && !char.IsPunctuation( chk ) &&
                             !char.IsSeparator( chk ) && !char.IsSymbol( chk ) )
                        {
                            temp += " ";
                        }
                    }
                    temp += value[x];
                }
                // After splitting, one localized substring is swapped for another everywhere it
                // occurs in the result.
                temp = temp.Replace(resourceManager.GetString("strEnsLowercase"), resourceManager.GetString("strEnsUppercase"));
            }
            return temp;
        }

        private void AddCommVersion( CommUnitParameters pars )
        {
            if( pars != null )
            {
                string title = resourceManager.GetString("strCommVersion");

                // The version and revision are joined as "V{version}.{revision}", so 3 and 2 give
                // "V3.2".
                results.Add( new DisplayItem( title, string.Format( "V{0}.{1}", pars.SoftwareVersion, pars.SoftwareRevision ) ) );
            }
        }

        private void AddDspVersion( UnitParameters[] pars )
        {
            if( pars != null )
            {
                int len = pars.Length;
                for( int x = 0; x < len; x++ )
                {
                    string title = null;
                    // A single unit gets the plain label. Several units get numbered labels from
                    // 1, such as "DSP Version 1" and "DSP Version 2".
                    if( len == 1 )
                    {
                        title = resourceManager.GetString("strDspVersion");
                    }
                    else
                    {
                        title = string.Format( "{0} {1}", resourceManager.GetString("strDspVersion"), x + 1 );
                    }

                    results.Add( new DisplayItem( title, string.Format( "V{0}.{1}", pars[x].SPSoftwareVersion, pars[x].SPSoftwareRevision ) ) );
                }
            }
        }

        private void AddDateTime( string label, string dateTime )
        {
            if( dateTime != null )
            {
                // A null string adds no row at all; otherwise the parsed date is shown in the
                // current culture's default format.
                DateTime dt = Log.StringToDate( dateTime );
                results.Add( new DisplayItem( label, dt.ToString() ) );
            }
        }

        private void AddDateTime( string label, string[] dateTime )
        {
            if( dateTime != null )
            {
                int len = dateTime.Length;
                for( int x = 0; x < len; x++ )
                {
                    DateTime dt = Log.StringToDate( dateTime[x] );
                    // As with the DSP versions, one entry keeps the bare label, and several are
                    // numbered label 1, label 2 and so on.
                    if( len == 1 )
                    {
                        results.Add( new DisplayItem( label, dt.ToString() ) );
                    }
                    else
                    {
                        results.Add( new DisplayItem( string.Format( "{0} {1}", label, x + 1 ), dt.ToString() ) );
                    }
                }
            }
        }

        public void DisplayTritonConfiguration( TritonConfiguration config )
        {
            if( config == null )
                throw new ArgumentNullException( "Configuration is null" );

            // Unlike DisplayYappStatus, this replaces the list, so only this configuration is
            // shown.
            results = new ArrayList();
            results.Add( new DisplayItem( "Monitor Configuration", string.Format("{0}   {1}", config.LocationName, config.DateTimeValue) ) );
            results.Add( new DisplayItem( "Firmware Version", string.Format("{0}", config.EmbeddedSoftwareVersion) ) );
            results.Add( new DisplayItem( string.Empty, config.ChannelAInformation ) );
            results.Add( new DisplayItem( string.Empty, config.ChannelBInformation ) );
            results.Add( new DisplayItem( "Enable Sensor Debug", config.EnableSensorDebug ) );
            
            // Only TritonPlus adds the four network and cell rows. Their null descriptions make
            // PrintPageHandler print the bare value.
            switch(monType)
            {
                case MonitorType.TritonPlus:
                    results.Add( new DisplayItem( null, config.IpAddress ) );
                    results.Add( new DisplayItem( null, config.MobileNumber ) );
                    results.Add( new DisplayItem( null, config.CellModel ) );
                    results.Add( new DisplayItem( null, config.IMEI ) );
                    break;
            }

            Display();
        }

        public void DisplayEchoConfiguration(EchoConfiguration config)
        {
            if (config == null)
                throw new ArgumentNullException("Configuration is null");

            results = new ArrayList();
            results.Add(new DisplayItem("Monitor Configuration", string.Format("{0}   {1}", config.LocationName, config.DateTimeValue)));

            // Each entry becomes an unlabeled row, printed as its text alone.
            foreach (string entry in config.Entries)
                results.Add(new DisplayItem(string.Empty, entry));

            Display();
        }
        
        private void Display()
        {
            // The wait cursor stays until the finally block restores it, even when showing the
            // dialog throws.
            Cursor.Current = Cursors.WaitCursor;
            // Resetting here makes each preview start at the first row, whatever an earlier pass
            // left behind.
            currentPage = 0;
            resultIndex = 0;

            try
            {
                PrintDocument pDoc = new PrintDocument();
                // The preview pulls pages by raising PrintPage until HasMorePages comes back
                // false.
                pDoc.PrintPage += new PrintPageEventHandler(PrintPageHandler);
                pDoc.DefaultPageSettings.Landscape = false;

                PrintPreviewDialog dialog = new PrintPreviewDialog();
                dialog.Document = pDoc;
                dialog.WindowState = FormWindowState.Maximized;
                dialog.PrintPreviewControl.Zoom = 1.5;

                // Blocks until the user closes the preview; page rendering happens inside this
                // call.
                dialog.ShowDialog();
            }
            catch(InvalidPrinterException e)
            {
                string message = e.Message;
                // Raised when the printer settings are not valid, such as when no printer is
                // installed, and reported with a localized message.
                MessageBox.Show(resourceManager.GetString("strErrorNoPrinter") );
            }
            catch(Exception e)
            {
                // Any other failure is shown with its message inserted into a localized format
                // string.
                MessageBox.Show(String.Format(resourceManager.GetString("strErrorDisplayingData"), e.Message));
            }
            finally
            {
                // Runs on success and on both error paths, so the cursor never stays busy.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// This method overrides the Print page method so actions can be performed after a page is printed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void PrintPageHandler(object sender, PrintPageEventArgs ev)
        {
            // From here on, every coordinate and transform is measured in inches.
            ev.Graphics.PageUnit = GraphicsUnit.Inch;
            // Half-inch left and top margin. The Graphics object is new for each page, so this
            // offset doesn't build up across pages.
            ev.Graphics.TranslateTransform(0.5f,0.5f);

            // set the x, y coordinates
            float x = 0;
            float y = 0;
            // Clamps the end index to the rows that remain. With 160 rows, the pages cover 0–74,
            // 75–149 and then 150–159.
            int max = resultIndex + Math.Min(MaxLines, results.Count - resultIndex);

            for( ; resultIndex < max; resultIndex++ )
            {
                DisplayItem item = (DisplayItem)results[resultIndex];
                string s = null;
                // A row with a null or empty description prints its value alone, with no colon
                // prefix.
                if(item.Description == null || item.Description == string.Empty)
                {
                    s = string.Format("{0}", item.Value);
                }
                else
                {
                    s = string.Format("{0}: {1}", item.Description, item.Value);
                }

                // Each line moves the origin down by textOffset before drawing, so the first line sits
                // one textOffset below the margin (libgdiplus takes a string's own point in pixels
                // whatever the page unit, which drew every line at the same place).
                ev.Graphics.TranslateTransform(0, textOffset);
                ev.Graphics.DrawString(s, font, black, x, y, format);
            }

            // setup next page if records remain
            if (resultIndex < results.Count)
            {
                currentPage++;
                ev.HasMorePages = true;
            }
            else
            {
                // Resetting after the last page lets a further pass over the document, such as
                // printing from the preview, start again at the first row.
                currentPage = 0;
                resultIndex = 0;
                ev.HasMorePages = false;
            }
        }
    }
}
