using System;
using System.Text;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Drawing.Printing;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using FlowLossParameters = GARVOVAN.Profile.Utilities.Logs.FlowLossParameters;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Class for creating the System Log hard copy
    /// </summary>
    public partial class DrawLogs
    {
        #region Members

        #region Configuration

        /// <summary>
        /// The current units information
        /// </summary>
        private UnitsInformation mUnitsInformation = null;
        /// <summary>
        /// The current monitor type
        /// </summary>
        private MonitorType mMonitorType = MonitorType.TritonPlus;
        /// <summary>
        /// The current log parameter
        /// </summary>
        ActivateLogParameters currentParam = ActivateLogParameters.Ultrasonic1;
        /// <summary>
        /// An array of log parameters that have been printed
        /// </summary>
        bool[] mMainDevicesPrinted = new bool[Enum.GetNames(typeof(ActivateLogParameters)).Length];
        /// <summary>
        /// An array of secondary devices that have been printed
        /// </summary>
        bool[] mSecondaryDevicesPrinted = null;
        /// <summary>
        /// An array of MLI devices that have been printed
        /// </summary>
        bool[] mMliDevicesPrinted = new bool[2];

        #endregion

        #region Strings and Units

        /// <summary>
        /// The resource manager for user controls
        /// </summary>
        private ResourceManager mUserControlsResourceManager = null;
        /// <summary>
        /// The resource manager
        /// </summary>
        private ResourceManager mResourceManager = null;

        #endregion

        #region Drawing

        #region Rendering

        /// <summary>
        /// The size of the font
        /// </summary>
        private float fontSize = 0.125f;
        /// <summary>
        /// The regular font
        /// </summary>
        private Font fontRegular = null;
        /// <summary>
        /// The bold font
        /// </summary>
        private Font fontBold = null;
        /// <summary>
        /// The pen
        /// </summary>
        private Pen pen = null;
        /// <summary>
        /// The black brush stroke
        /// </summary>
        private SolidBrush black = null;
        /// <summary>
        /// The left alignment
        /// </summary>
        private StringFormat formatNear = null;
        /// <summary>
        /// The centered alignment
        /// </summary>
        private StringFormat formatCenter = null;

        #endregion

        #region Height/Borders

        /// <summary>
        /// The height of the border around the collect info values
        /// </summary>
        private float collectInfoBorderHeight = 1.25f;
        /// <summary>
        /// The height of the border around a one parameter device
        /// </summary>
        private float parametersBorderHeight = 1.0f;
        /// <summary>
        /// The height of the border around a two parameter device
        /// </summary>
        private float parametersBorderHeight2 = 1.25f;
        /// <summary>
        /// The height of the border around a five parameter device
        /// </summary>
        private float parametersBorderHeight3 = 1.5f;
        /// <summary>
        /// The height of the border around the ADR rain device values
        /// </summary>
        private float rainParametersBorderHeight = 0.5f;
        /// <summary>
        /// The height of the border around the Echo rain device values
        /// </summary>
        private float echoRainParametersBorderHeight = 0.625f;
        /// <summary>
        /// The height of the border around the Echo Advanced device values
        /// </summary>
        private float echoAdvancedParametersHeight = 2.75f;
        /// <summary>
        /// The height of the border around the MLI device values
        /// </summary>
        private float mliParametersBorderHeight = 1.63f;
        /// <summary>
        /// The height of the border around the XIO device values
        /// </summary>
        private float xioParametersBorderHeight = 2.5f;
        /// <summary>
        /// The height of the border around the results section
        /// </summary>
        private float resultsBorderHeight = 0.88f;
        /// <summary>
        /// The text x offset in the header section
        /// </summary>
        private float headerTextOffsetX = 0.1f;
        /// <summary>
        /// The text x offset in the header section
        /// </summary>
        private float headerTextOffsetX_1 = 0.1f;
        /// <summary>
        /// The text x offset in the header section
        /// </summary>
        private float headerTextOffsetX_2 = 1.5f;
        /// <summary>
        /// The text x offset in the header section
        /// </summary>
        private float headerTextOffsetX_2_1 = 2.25f;
        /// <summary>
        /// The text x offset in the header section
        /// </summary>
        private float headerTextOffsetX_3 = 3.0f;
        /// <summary>
        /// The text x offset in the header section
        /// </summary>
        private float headerTextOffsetX_4 = 4.5f;
        /// <summary>
        /// The text x offset in the header section
        /// </summary>
        private float headerTextOffsetX_5 = 6;
        /// <summary>
        /// The text offset from the top of the header section
        /// </summary>
        private float headerTextOffsetY = .0625f;
        /// <summary>
        /// The height of the border around the header section
        /// </summary>
        private float headerBorderHeight = 0.3f;
        /// <summary>
        /// The width of the border around the header section
        /// </summary>
        private float headerBorderWidth = 7.5f;
        /// <summary>
        /// The height of the border around the collect section
        /// </summary>
        private float fieldBorderHeight = 1.625f;
        /// <summary>
        /// The height of the border around the collect section
        /// </summary>
        private float collectBorderHeight = 1.75f;
        /// <summary>
        /// The height of the border around the activate section
        /// </summary>
        private float activateBorderHeight = 3.4375f;
        /// <summary>
        /// The text offset from the top of the main section
        /// </summary>
        private float textOffset = 0f;
        /// <summary>
        /// The height of the border around the sensor info section
        /// </summary>
        private float sensorInfoBorderHeight = 1.63f;
        /// <summary>
        /// The text x offset area 0 in the sensor info section
        /// </summary>
        private float centerTextOffsetX_1 = 0.1f;
        /// <summary>
        /// The text x offset area 1 in the sensor info section
        /// </summary>
        private float centerTextOffsetX_2 = 2.75f;
        /// <summary>
        /// The text x offset area 2 in the sensor info section
        /// </summary>
        private float centerTextOffsetX_3 = 5.0f;
        /// <summary>
        /// The height of the border around the power saving section
        /// </summary>
        private float powerSavingBorderHeight = 2.0f;
        /// <summary>
        /// The height of the border around a five parameter device
        /// </summary>
        private float ultraResultsBorderHeight = 1.5f;
        /// <summary>
        /// The height of the border around a twelve prime ultrasonic device
        /// </summary>
        private float ultraResultsBorderHeight12Pairs = 3.0f;

        #endregion

        #region Conversions

        /// <summary>
        /// The conversion factor for depth units
        /// </summary>
        private float depthFactor = 1f;
        /// <summary>
        /// The title of the depth units
        /// </summary>
        private string depthTitle = String.Empty;
        /// <summary>
        /// The conversion factor for rain units
        /// </summary>
        private float rainFactor = 1f;
        /// <summary>
        /// The title of the rain units
        /// </summary>
        private string rainTitle = String.Empty;
        /// <summary>
        /// The conversion factor for area units
        /// </summary>
        private float areaFactor = 1f;
        /// <summary>
        /// The title of the area units
        /// </summary>
        private string areaTitle = String.Empty;
        /// <summary>
        /// The conversion factor for quantity units
        /// </summary>
        private float quantityFactor = 1f;
        /// <summary>
        /// The title of the quantity units
        /// </summary>
        private string quantityTitle = String.Empty;
        /// <summary>
        /// The conversion factor for velocity units
        /// </summary>
        private float velFactor = 1F;
        /// <summary>
        /// The title of the velocity units
        /// </summary>
        private string velTitle = String.Empty;
        /// <summary>
        /// The conversion factor for voltage units
        /// </summary>
        private float voltFactor = 1F;
        /// <summary>
        /// The title of the voltage units
        /// </summary>
        private string voltTitle = String.Empty;
        /// <summary>
        /// The conversion factor for time units
        /// </summary>
        private float timeFactor = 1f;
        /// <summary>
        /// The title of the time units
        /// </summary>
        private string timeTitle = String.Empty;
        /// <summary>
        /// The conversion factor for temperature units
        /// </summary>
        private float tempFactor = 9800F;
        /// <summary>
        /// The title of the temperature units
        /// </summary>
        private string tempTitle = String.Empty;
        /// <summary>
        /// The conversion factor for Level A5 units
        /// </summary>
        private float dBFactor = 1f;
        /// <summary>
        /// The title of the level A5 units
        /// </summary>
        private string dBTitle = String.Empty;
        /// <summary>
        /// The conversion factor for volume units
        /// </summary>
        private float volumeFactor = 1f;
        /// <summary>
        /// The title of the volume units
        /// </summary>
        private string volumeTitle = String.Empty;
        /// <summary>
        /// The conversion factor for battery voltage units
        /// </summary>
        private float batteryVoltFactor = 1f;
        /// <summary>
        /// The title of the battery voltage units
        /// </summary>
        private string batteryVoltTitle = String.Empty;
        /// <summary>
        /// The conversion factor for volume three significant units
        /// </summary>
        private float volTGFactor = 1f;
        /// <summary>
        /// The title of the volume three significant units
        /// </summary>
        private string volTGTitle = String.Empty;

        #endregion

        #endregion

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the DrawLogs class
        /// </summary>
        public DrawLogs(MonitorType type, UnitsInformation unitsInformation)
        {
            this.mMonitorType = type;

            this.mUnitsInformation = unitsInformation;

            // The drawing items and units are prepared here, once per instance. Later changes to
            // units go through the UnitsInformation setter.
            this.InitializeDrawingItems();
            this.LoadUnitsInformation();
            this.LoadResourceManagers();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Sets the UnitsInformation value that is saved
        /// </summary>
        public UnitsInformation UnitsInformation
        {
            set
            {
                // There is no getter. Setting a new value recomputes every cached factor and title
                // at once.
                mUnitsInformation = value;
                this.LoadUnitsInformation();
            }
        }

        #endregion

        #region Methods

        #region Private

        /// <summary>
        /// Loads the Resource Managers.
        /// </summary>
        private void LoadResourceManagers()
        {
            // The localization strings are looked up in the assembly of the runtime type of this
            // instance.
            mResourceManager = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", base.GetType().Assembly);

            // Assembly.Load throws if the controls assembly cannot be found, and then construction
            // fails.
            Assembly controlsAssembly = Assembly.Load("GARVOVAN.Profile.Utilities.Controls");
            mUserControlsResourceManager = new ResourceManager("GARVOVAN.Profile.Utilities.Controls.Strings", controlsAssembly);
        }

        /// <summary>
        /// Loads the units information.
        /// </summary>
        private void LoadUnitsInformation()
        {
            // A null UnitsInformation is replaced with a default instance, so the factors and
            // titles below are always loaded from some instance.
            if (mUnitsInformation == null)
            {
                mUnitsInformation = new UnitsInformation();
            }
            
            depthFactor = mUnitsInformation.GetFactor(Units.DepthUnits);
            depthTitle = mUnitsInformation.GetTitle(Units.DepthUnits);

            areaFactor = mUnitsInformation.GetFactor(Units.AreaUnits);
            areaTitle = mUnitsInformation.GetTitle(Units.AreaUnits);

            quantityFactor = mUnitsInformation.GetFactor(Units.QuantityUnits);
            quantityTitle = mUnitsInformation.GetTitle(Units.QuantityUnits);

            velFactor = mUnitsInformation.GetFactor(Units.VelocityUnits);
            velTitle = mUnitsInformation.GetTitle(Units.VelocityUnits);

            voltFactor = mUnitsInformation.GetFactor(Units.VoltageUnits);
            voltTitle = mUnitsInformation.GetTitle(Units.VoltageUnits);

            // Battery voltage uses the same VoltageUnits factor and title as ordinary voltage.
            batteryVoltFactor = mUnitsInformation.GetFactor(Units.VoltageUnits);
            batteryVoltTitle = mUnitsInformation.GetTitle(Units.VoltageUnits);

            timeFactor = mUnitsInformation.GetFactor(Units.TimeUnits);
            timeTitle = mUnitsInformation.GetTitle(Units.TimeUnits);

            tempFactor = mUnitsInformation.GetFactor(Units.TemperatureUnits);
            tempTitle = mUnitsInformation.GetTitle(Units.TemperatureUnits);

            dBFactor = mUnitsInformation.GetFactor(Units.LogUnits);
            dBTitle = mUnitsInformation.GetTitle(Units.LogUnits);

            volumeFactor = mUnitsInformation.GetFactor(Units.VolumeUnits);
            volumeTitle = mUnitsInformation.GetTitle(Units.VolumeUnits);

            rainFactor = mUnitsInformation.GetFactor(Units.RainUnits);
            rainTitle = mUnitsInformation.GetTitle(Units.RainUnits);

            // The volume three significant values use the QCUnits setting.
            volTGFactor = mUnitsInformation.GetFactor(Units.QCUnits);
            volTGTitle = mUnitsInformation.GetTitle(Units.QCUnits);
        }

        /// <summary>
        /// Initializes the items used in printing.
        /// </summary>
        private void InitializeDrawingItems()
        {
            // The fonts are sized in inches (0.125 in). The layout fields, such as the 7.5 header
            // width, are in the same unit.
            this.fontRegular = new Font("Arial", fontSize, FontStyle.Regular, GraphicsUnit.Inch);
            this.fontBold = new Font("Arial", fontSize, FontStyle.Bold, GraphicsUnit.Inch);

            // The pen width is read in the Graphics page unit.
            this.pen = new Pen(Color.Black, .01F);
            this.black = new SolidBrush(Color.Black);

            this.formatNear = new StringFormat();
            this.formatNear.Alignment = StringAlignment.Near;
            this.formatNear.LineAlignment = StringAlignment.Near;

            this.formatCenter = new StringFormat();
            this.formatCenter.Alignment = StringAlignment.Center;
            this.formatCenter.LineAlignment = StringAlignment.Center;
            // textOffset is one text row, font height plus the top margin: 0.125 + 0.0625 =
            // 0.1875.
            this.textOffset = fontSize + this.headerTextOffsetY;
        }

        /// <summary>
        /// Draws a string at (x, y) in inches, the page unit.
        /// </summary>
        private void DrawString(PrintPageEventArgs ev, string s, Font font, Brush brush, float x, float y, StringFormat format)
        {
            this.DrawString(ev, s, font, brush, new RectangleF(x, y, 0, 0), format);
        }

        /// <summary>
        /// Draws a string in a layout rectangle in inches, the page unit. libgdiplus takes the
        /// rectangle of DrawString in pixels whatever the page unit, so the origin is moved to its
        /// corner and its size given in pixels (a size of 0 sets no bounds).
        /// </summary>
        private void DrawString(PrintPageEventArgs ev, string s, Font font, Brush brush, RectangleF layout, StringFormat format = null)
        {
            System.Drawing.Drawing2D.GraphicsState state = ev.Graphics.Save();
            ev.Graphics.TranslateTransform(layout.X, layout.Y);
            ev.Graphics.DrawString(s, font, brush, new RectangleF(0, 0, layout.Width * ev.Graphics.DpiX, layout.Height * ev.Graphics.DpiY), format);
            ev.Graphics.Restore(state);
        }

        #endregion

        #region DrawVelocityParameters
        /// <summary>
        /// Draws velocity parameters for a single/dip device.
        /// </summary>
        private void DrawVelocityParameters(PrintPageEventArgs ev, ActivateLog log, int monitoringPoint)
        {
            DeviceParameters comboParams = null;
            VelocityResults comboResults = null;

            // Any monitoringPoint other than 0 selects the second set of parameters and results.
            if (monitoringPoint == 0)
            {
                if (log.VelocityParameters != null)
                    comboParams = log.VelocityParameters;

                // The results are taken even when the parameters are null, but they are only used
                // when parameters exist.
                comboResults = log.VelocityResults;
            }
            else
            {
                if (log.VelocityParameters2 != null)
                    comboParams = log.VelocityParameters2;

                comboResults = log.VelocityResults_2;
            }

            if (comboParams != null)
            {
                if (comboParams is ComboVelocityParameters)
                    this.DrawVelocityParameters(ev, (comboParams as ComboVelocityParameters));
                else if (comboParams is ComboProfilerVelocityParameters)
                    this.DrawVelocityParameters(ev, (comboParams as ComboProfilerVelocityParameters));
                else if (comboParams is ComboDownwardVelocityParameters)
                    this.DrawVelocityParameters(ev, (comboParams as ComboDownwardVelocityParameters));

                // The offset passed is the whole device block height, header included, the same
                // value GetDeviceBorderHeight gives for a main device.
                AddMonitoringPointToHeader(ev, monitoringPoint, parametersBorderHeight + headerBorderHeight);

                if (comboResults != null)
                { 
                    // This moves the origin back up into the parameter block so the raw velocity
                    // is printed inside it. Line 497 moves it down by the same amount, so the net
                    // transform is unchanged for the next device.
                    ev.Graphics.TranslateTransform(0, (-parametersBorderHeight));
                    float currentY = headerTextOffsetY;

                    // The value is converted and labelled in the user's velocity units.
                    string rawVelocityString = GetValueString(Units.VelocityUnits, mResourceManager.GetString("strRawVelocity"), comboResults.Velocity);
                    // The value goes in the third column, 5.0 to the right.
                    DrawString(ev, rawVelocityString, this.fontRegular, this.black, centerTextOffsetX_3, currentY, this.formatNear);
                    ev.Graphics.TranslateTransform(0, parametersBorderHeight);
                }
            }
        }

        #endregion

        #region DrawPressureParameters
        /// <summary>
        /// Draws pressure parameters for a pressure or velocity profiler device.
        /// </summary>
        private void DrawPressureParameters(PrintPageEventArgs ev, ActivateLog log, int monitoringPoint)
        {
            DeviceParameters comboParams = null;
            PressureResults comboResults = null;

            if (monitoringPoint == 0)
            {
                if (log.PressureParameters != null)
                    comboParams = log.PressureParameters;

                comboResults = log.PressureResults;
            }
            else
            {
                if (log.PressureParameters2 != null)
                    comboParams = log.PressureParameters2;

                comboResults = log.PressureResults_2;
            }

            if (comboParams != null)
            {
                if (comboParams is ComboPressureParameters)
                    this.DrawPressureParameters(ev, (comboParams as ComboPressureParameters));

                AddMonitoringPointToHeader(ev, monitoringPoint, parametersBorderHeight + headerBorderHeight);

                if (null != comboResults)
                {
                    ev.Graphics.TranslateTransform(0, (-parametersBorderHeight));
					// This sits four text rows below the block top: 0.0625 + 0.1875 × 4 = 0.8125.
					float currentY = headerTextOffsetY + textOffset * 4f;

                    string depthString = GetValueString(Units.DepthUnits, mResourceManager.GetString("strDepth"), comboResults.AdjustedDepth);
                    DrawString(ev, depthString, this.fontRegular, this.black, centerTextOffsetX_1, currentY, this.formatNear);

                    // Temperature is printed only for result types other than
                    // ComboPressureResults.
                    if (!(comboResults is ComboPressureResults))
                    {
                        string tempString = GetTemperatureString(mResourceManager.GetString("strTemp"), comboResults.Temperature);
                        DrawString(ev, tempString, this.fontRegular, this.black, centerTextOffsetX_2, currentY, this.formatNear);
                    }
                    // This undoes the upward translation above, so later drawing starts where it
                    // did before.
                    ev.Graphics.TranslateTransform(0, parametersBorderHeight);
                }
            }
        }

        #endregion

        #region Ultrasonic Parameter Print Methods

        /// <summary>
        /// Gets the string for the combo sensor type.
        /// </summary>
        private string GetComboSensor(DeviceType devType)
        {
            string combo = null;

            switch (devType)
            {
                case DeviceType.UltrasonicCombo1:
                    combo = mResourceManager.GetString("strDevicePeakCombo1");
                    break;
                case DeviceType.UltrasonicCombo2:
                    combo = mResourceManager.GetString("strDevicePeakCombo2");
                    break;
				case DeviceType.SurfaceVelocityCombo1:
                    combo = mResourceManager.GetString("strDeviceSurfaceCombo1");
                    break;
		        case DeviceType.SurfaceVelocityCombo2:
                    combo = mResourceManager.GetString("strDeviceSurfaceCombo2");
                    break;
                case DeviceType.SmartDepthCombo1:
                    combo = mResourceManager.GetString("strDeviceSmartDepth1");
                    break;
                case DeviceType.SmartDepthCombo2:
                    combo = mResourceManager.GetString("strDeviceSmartDepth2");
                    break;
                case DeviceType.UltrasonicSLCombo1:
                    combo = mResourceManager.GetString("strDevicePeakComboSL1");
                    break;
                case DeviceType.UltrasonicSLCombo2:
                    combo = mResourceManager.GetString("strDevicePeakComboSL2");
                    break;
                case DeviceType.SurchargeCombo1:
                    combo = mResourceManager.GetString("strDeviceSurcharge1");
                    break;
                case DeviceType.SurchargeCombo2:
                    combo = mResourceManager.GetString("strDeviceSurcharge2");
                    break;
                case DeviceType.ProfilerCombo1:
                    combo = mResourceManager.GetString("strDeviceProfiler1");
                    break;
                case DeviceType.ProfilerCombo2:
                    combo = mResourceManager.GetString("strDeviceProfiler2");
                    break;

            }

            // Device types not listed return null.
            return combo;
        }

        /// <summary>
        /// Draws ultrasonic parameters for a single/dip device.
        /// </summary>
        private void DrawUltrasonicParameters(PrintPageEventArgs ev, ActivateLog log, int monitoringPoint)
        {
            DeviceParameters comboParams = null;
            UltrasonicResults comboResults = null;

            if (monitoringPoint == 0)
            {
                if (log.UltrasonicParameters != null)
                    comboParams = log.UltrasonicParameters;

                comboResults = log.UltrasonicResults;
            }
            else
            {
                if (log.UltrasonicParameters2 != null)
                    comboParams = log.UltrasonicParameters2;

                comboResults = log.UltrasonicResults_2;
            }

            if (comboParams != null)
            {
                if (comboParams is ComboUltrasonicParameters)
                    this.DrawUltrasonicParameters(ev, (comboParams as ComboUltrasonicParameters));
                else if (comboParams is ComboUpwardUltrasonicParameters)
                    this.DrawUltrasonicParameters(ev, (comboParams as ComboUpwardUltrasonicParameters));

                AddMonitoringPointToHeader(ev, monitoringPoint, parametersBorderHeight + headerBorderHeight);

                if (comboResults != null)
                {
                    // This is the same temporary upward shift as for velocity results, undone at
                    // line 662.
                    ev.Graphics.TranslateTransform(0, (-parametersBorderHeight));

                    // adjust cury down for device type with extra height
                    float currentY = headerTextOffsetY;

                    // Only these two result types print text. Any other type just moves the origin
                    // up and back down again.
                    if (comboResults is ComboUltrasonicResults)
                    {
                        currentY += textOffset *4f ;

                        DrawString(ev, mUnitsInformation.GetValueString(Units.DepthUnits, mResourceManager.GetString("strDepth"), comboResults.AverageDepth), fontRegular, black, centerTextOffsetX_1, currentY, formatNear);
                        DrawString(ev, GetTemperatureString(mResourceManager.GetString("strTemperature"), comboResults.AverageTemperature), fontRegular, black, centerTextOffsetX_2, currentY, formatNear);
                    }
                    else if (comboResults is ComboUpwardUltrasonicResults)
                    {
                        currentY += textOffset * 4f;

                        // Upward ultrasonic results show AdjustedDepth, while the plain combo
                        // results show AverageDepth.
                        DrawString(ev, mUnitsInformation.GetValueString(Units.DepthUnits, mResourceManager.GetString("strDepth"), (comboResults as ComboUpwardUltrasonicResults).AdjustedDepth), fontRegular, black, centerTextOffsetX_1, currentY, formatNear);
                        DrawString(ev, GetTemperatureString(mResourceManager.GetString("strTemperature"), comboResults.AverageTemperature), fontRegular, black, centerTextOffsetX_2, currentY, formatNear);
                    }

                    ev.Graphics.TranslateTransform(0, parametersBorderHeight);
                }
            }
        }

        #endregion

        #region Device Match Methods

        /// <summary>
        /// Gets the printed height of a main device.
        /// </summary>
        private float GetDeviceBorderHeight(ActivateLogParameters dev)
        {
            float height = 0;

            switch (dev)
            {
                case ActivateLogParameters.Ultrasonic1:
                case ActivateLogParameters.Velocity1:
                case ActivateLogParameters.Pressure1:
				case ActivateLogParameters.Ultrasonic2:
				case ActivateLogParameters.Velocity2:
				case ActivateLogParameters.Pressure2:
                case ActivateLogParameters.Profiler:
                    {
                        // Every main device takes the same height, a header band plus a
                        // one-parameter block: 0.3 + 1.0 = 1.3.
                        height = headerBorderHeight + parametersBorderHeight;
                    }
                break;

                default:
                    height = 0;
                break;
            }

            return height;
        }

        /// <summary>
        /// Gets the printed height of a secondary device.
        /// </summary>
        private float GetDeviceBorderHeight(DeviceParameters dev)
        {
            float height = 0;

            // Heights are the header band plus a block sized to the device's content. For example,
            // an XIO device is 0.3 + 2.5 = 2.8 and an Echo Advanced device is 0.3 + 2.75 = 3.05.
            if (dev is AnalogInputX6Parameters ||
                dev is ComboDownwardVelocityParameters ||
                dev is ComboPressureParameters ||
                dev is ComboUltrasonicParameters ||
                dev is ComboUpwardUltrasonicParameters ||
                dev is ComboVelocityParameters ||
                dev is ComboProfilerVelocityParameters ||
                dev is ModemSetupParameters ||
                dev is DataDeliveryParameters ||
                dev is EchoClockParameters ||
                dev is EchoLongRangeDepthParameters)
            {
                height = headerBorderHeight + parametersBorderHeight;
            }
            else if (dev is AnalogOutputX6Parameters ||
                dev is LongRangeDepthParameters)
            {
                // 0.3 + 1.25 = 1.55.
                height = headerBorderHeight + parametersBorderHeight2;
            }
            else if (dev is EchoDataDeliveryParameters ||
                dev is EchoAlarmParameters)
            {
                // 0.3 + 1.5 = 1.8.
                height = headerBorderHeight + parametersBorderHeight3;

            }
            else if (dev is FlowX6Parameters ||
                dev is FtpDiagnosticParameters ||
                dev is ClockParameters)
            {
                // 0.3 + 0.5 = 0.8.
                height = headerBorderHeight + rainParametersBorderHeight;
            }
            else if (dev is AnalogParameters)
            {
                // 0.3 + 1.63 = 1.93.
                height = headerBorderHeight + mliParametersBorderHeight;
            }
            else if (dev is XIOParameters)
            {
                height = headerBorderHeight + xioParametersBorderHeight;
            }
            else if (dev is EchoAdvancedParameters)
            {
                height = headerBorderHeight + echoAdvancedParametersHeight;
            }
            else if (dev is InclinometerParameters ||
                     dev is SamplerParameters)
            {
                // Inclinometer, sampler, flow loss and Echo rain gauge devices all get 0.3 + 0.625
                // = 0.925.
                height = headerBorderHeight + echoRainParametersBorderHeight;
            }
            else if (dev is FlowLossParameters)
            {
                height = headerBorderHeight + echoRainParametersBorderHeight;
            }
            else if (dev is EchoRainGaugeParameters)
            {
                height = headerBorderHeight + echoRainParametersBorderHeight;
            }

            return height;
        }
        #endregion

        #region Device Print Methods

        /// <summary>
        /// Resets which devices have been printed.
        /// </summary>
        private void InitializePrintedDevices(ActivateLog log)
        {
            // The flags are rebuilt for each log so a reused DrawLogs instance does not skip
            // devices from an earlier print. The main array has one entry per
            // ActivateLogParameters name, so it can be indexed by the enum's integer value.
            mMainDevicesPrinted = new bool[Enum.GetNames(typeof(ActivateLogParameters)).Length];
            mSecondaryDevicesPrinted = null;

            if (log.DeviceParams != null)
            {
                // The secondary flags stay null when the log has no DeviceParams, and
                // DrawActivateSecondaryDevices then skips that section.
                mSecondaryDevicesPrinted = new bool[log.DeviceParams.Count];
            }

            // Two MLI entries are tracked.
            mMliDevicesPrinted = new bool[2];
        }

        /// <summary>
        /// Draws the device parameters for an Activate log
        /// </summary>
        private void DrawActivateDeviceParameters(PrintPageEventArgs ev, ActivateLog log, ref int currentPage, ref Single pageLeft)
        {
            Boolean allPrinted = true;

            // Draw Main Devices First (Velocity1, Ultrasonic1, Velocity2, Ultrasonic2, Pressure)
            DrawActivateMainDevices(ev, log, ref pageLeft, ref allPrinted);

            // Now draw secondary devices
            DrawActivateSecondaryDevices(ev, log, ref pageLeft, ref allPrinted);

            // Setting HasMorePages makes the print engine raise another PrintPage event. The field
            // state (currentParam and the printed flags) carries the progress into that call.
            if (allPrinted == false)
            {
                ev.HasMorePages = true;
                return;
            }
        }

        /// <summary>
        /// Draws the main devices of an Activate log that fit on the page.
        /// </summary>
        private void DrawActivateMainDevices(PrintPageEventArgs ev, ActivateLog log, ref Single pageLeft, ref Boolean allPrinted)
        {
            // currentParam is a field rather than a local, so each page's call resumes the loop at
            // the device where the previous page stopped. The loop visits ActivateLogParameters
            // values in enum order up to Profiler, so reordering the enum changes the print order.
            for (; currentParam <= ActivateLogParameters.Profiler; currentParam++)
            {
                // continue on to the next monitoring point, since this one has already been 
                // printed.
                if (mMainDevicesPrinted[(int)currentParam] == true)
                {
                    continue;
                }

                // The height comes from the slot type alone, not from whether the log actually
                // holds parameters for it.
                float devHeight = this.GetDeviceBorderHeight(currentParam);

                // A zero height means this parameter slot is never drawn. It is marked done so
                // later pages skip it without reserving space.
                if (devHeight == 0)
                {
                    mMainDevicesPrinted[(int)currentParam] = true;
                    continue;
                }

                // The test is strictly less-than, so a device whose height equals the space left
                // is pushed to the next page.
                if (devHeight < pageLeft)
                {
                    switch (currentParam)
                    {
                        case ActivateLogParameters.Ultrasonic1:
                            {
                                if (log.UltrasonicParameters != null)
                                {
                                    this.DrawUltrasonicParameters(ev, log, 0);
                                    pageLeft = pageLeft - devHeight;
                                }
                            }
                            break;

                        case ActivateLogParameters.Velocity1:
                            {
                                if (log.VelocityParameters != null)
                                {
                                    this.DrawVelocityParameters(ev, log, 0);
                                    pageLeft = pageLeft - devHeight;
                                }
                            }
                            break;

                        case ActivateLogParameters.Pressure1:
                            {
                                if (log.PressureParameters != null)
                                {
                                    this.DrawPressureParameters(ev, log, 0);
                                    pageLeft = pageLeft - devHeight;
                                }
                            }
                            break;

                        case ActivateLogParameters.Ultrasonic2:
                            {
                                if (log.UltrasonicParameters2 != null)
                                {
                                    this.DrawUltrasonicParameters(ev, log, 1);
                                    pageLeft = pageLeft - devHeight;
                                }
                            }
                            break;

                        case ActivateLogParameters.Velocity2:
                            {
                                if (log.VelocityParameters2 != null)
                                {
                                    this.DrawVelocityParameters(ev, log, 1);
                                    pageLeft = pageLeft - devHeight;
                                }
                            }
                            break;

                        case ActivateLogParameters.Pressure2:
                            {
                                if (log.PressureParameters2 != null)
                                {
                                    this.DrawPressureParameters(ev, log, 1);
                                    pageLeft = pageLeft - devHeight;
                                }
                            }
                            break;
                        default:
                            break;
                    }

                    // The slot is marked printed whether or not the log had parameters for it, so
                    // empty slots are not revisited on later pages. pageLeft only shrinks when
                    // something was actually drawn.
                    mMainDevicesPrinted[(int)currentParam] = true;
                    continue;
                }
                else
                {
                    // Returning here leaves currentParam on the device that did not fit, so the
                    // next page starts with it. Setting allPrinted to false also keeps the
                    // secondary devices from being drawn on this page.
                    allPrinted = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Draws the secondary devices of an Activate log that fit on the page.
        /// </summary>
        private void DrawActivateSecondaryDevices(PrintPageEventArgs ev, ActivateLog log, ref Single pageLeft, ref Boolean allPrinted)
        {
            // Secondary devices are drawn only after every main device has fitted. A null flag
            // array means the log has no DeviceParams list.
            if (allPrinted == true && mSecondaryDevicesPrinted != null)
            {
                // now we are ready to print the secondary devices
                for (int i = 0; i < log.DeviceParams.Count; i++)
                {
                    if (mSecondaryDevicesPrinted[i] == true)
                    {
                        continue;
                    }

                    // Index i matches mSecondaryDevicesPrinted, because that array was sized from
                    // DeviceParams.Count in InitializePrintedDevices.
                    DeviceParameters dev = (DeviceParameters)log.DeviceParams[i];

                    float devHeight = this.GetDeviceBorderHeight(dev);
                    // Device types not listed in GetDeviceBorderHeight get height 0. They are
                    // marked printed and never drawn.
                    if (devHeight == 0)
                    {
                        mSecondaryDevicesPrinted[i] = true;
                        continue;
                    }

                    // This is the same strict fit test as for main devices: a block that exactly
                    // fills the space left waits for the next page.
                    if (devHeight < pageLeft)
                    {
                        // The first type test that matches wins, so the order of these checks
                        // decides which draw method handles a device.
                        if (dev is ComboDownwardVelocityParameters)
                            this.DrawVelocityParameters(ev, dev as ComboDownwardVelocityParameters);
                        else if (dev is ComboPressureParameters)
                            this.DrawPressureParameters(ev, dev as ComboPressureParameters);
                        else if (dev is ComboUpwardUltrasonicParameters)
                            this.DrawUltrasonicParameters(ev, dev as ComboUpwardUltrasonicParameters);
                        else if (dev is ComboUltrasonicParameters)
                            this.DrawUltrasonicParameters(ev, dev as ComboUltrasonicParameters);
                        else if (dev is ComboProfilerVelocityParameters)
                            this.DrawVelocityParameters(ev, dev as ComboProfilerVelocityParameters);
                        else if (dev is ComboVelocityParameters)
                            this.DrawVelocityParameters(ev, dev as ComboVelocityParameters);

                        // Now the rest of the secondary devices.
                        else if (dev is ModemSetupParameters)
                            this.DrawModemSetupParameters(ev, dev as ModemSetupParameters);
                        else if (dev is DataDeliveryParameters)
                            this.DrawDataDeliveryParameters(ev, dev as DataDeliveryParameters);
                        else if (dev is FlowX6Parameters)
                            this.DrawFlowX6Parameters(ev, dev as FlowX6Parameters);
                        else if (dev is FlowLossParameters)
                            this.DrawFlowLossParameters(ev, dev as FlowLossParameters);
                        else if (dev is FtpDiagnosticParameters)
                            this.DrawFtpDiagnosticParameters(ev, dev as FtpDiagnosticParameters);
                        else if (dev is AnalogParameters)
                            this.DrawAnalogParameters(ev, dev as AnalogParameters);
                        else if (dev is ClockParameters)
                            this.DrawClockParameters(ev, dev as ClockParameters);
                        else if (dev is XIOParameters)
                            this.DrawXIOParameters(ev, dev as XIOParameters);
                        else if (dev is LongRangeDepthParameters)
                            this.DrawLongRangeDepthParameters(ev, dev as LongRangeDepthParameters);
                        else if (dev is EchoAdvancedParameters)
                            this.DrawEchoAdvancedParameters(ev, dev as EchoAdvancedParameters);
                        else if (dev is EchoAlarmParameters)
                            this.DrawEchoAlarmParameters(ev, dev as EchoAlarmParameters);
                        else if (dev is EchoDataDeliveryParameters)
                            this.DrawEchoDataDeliveryParameters(ev, dev as EchoDataDeliveryParameters);
                        else if (dev is EchoClockParameters)
                            this.DrawEchoClockParameters(ev, dev as EchoClockParameters);
                        else if (dev is EchoLongRangeDepthParameters)
                            this.DrawEchoLongRangeDepthParameters(ev, dev as EchoLongRangeDepthParameters);
                        else if (dev is SamplerParameters)
                            this.DrawSamplerParameters(ev, dev as SamplerParameters);
                        else if (dev is InclinometerParameters)
                            this.DrawInclinometerParameters(ev, dev as InclinometerParameters);
                        else if (dev is EchoRainGaugeParameters)
                            this.DrawRainParameters(ev, dev as EchoRainGaugeParameters);

                        // The header label gets the full block height of this device, header band
                        // included.
                        AddMonitoringPointToHeader(ev, dev.MonitoringPoint, devHeight);

                        mSecondaryDevicesPrinted[i] = true;
                        // The remaining space drops by the same height used for the fit test,
                        // keeping pageLeft in step with the reserved area.
                        pageLeft = pageLeft - devHeight;
                    }
                    else
                    {
                        // The device that did not fit keeps its false flag, so the next page
                        // retries it from index 0 and skips the ones already printed.
                        allPrinted = false;
                        return;
                    }
                }
            }
        }

        #endregion

        #region Deactivate PrintMethods

        /// <summary>
        /// Draws the header for a Deactivate log
        /// </summary>
        internal void DrawDeactivate(PrintPageEventArgs ev, Monitor mon, DeactivateLog log)
        {
            // A null log draws nothing and leaves the transform untouched.
            if (log != null)
            {
                // draw header 
                ev.Graphics.DrawRectangle(this.pen, 0, 0, headerBorderWidth, headerBorderHeight);
                DrawString(ev, String.Format("{0}: {1}", mResourceManager.GetString("strDeactivate"), mon.Name),
                                this.fontRegular, this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);

                DrawString(ev, String.Format("{0}: {1}",
                                mResourceManager.GetString("strDateTime"),
                                log.DateTimeValue.ToString()), this.fontRegular,
                                this.black, 4, this.headerTextOffsetY, this.formatNear);

                // This moves the origin down one header band so the result row is drawn beneath
                // the first row. The transform is not restored, so the caller sees the shifted
                // origin.
                ev.Graphics.TranslateTransform(0, headerBorderHeight);

                // The second row uses the same width and height as the first header band.
                ev.Graphics.DrawRectangle(this.pen, 0, 0, headerBorderWidth, headerBorderHeight);
                DrawString(ev, String.Format("{0}: {1}",
                                mResourceManager.GetString("strResult"),
                                log.Result), this.fontRegular, this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
            }
        }

        #endregion

        #endregion
    }
}
