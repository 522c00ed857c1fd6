/*
 * Prints the parameter and result sections of an activate log onto a page with System.Drawing, one
 * boxed section per device and monitoring point. Each section routine picks that point's device
 * parameters from the log and uses their runtime type to choose a type-specific drawing overload.
 * It then passes a header-plus-box height to AddMonitoringPointToHeader. Sections draw relative to
 * the current Graphics origin and move it down with TranslateTransform when done, so they stack in
 * call order; result overlays step back up into the box just drawn and then down again. The
 * constructor builds the fonts, pen, brush, string formats, unit factors, titles and resource
 * managers once, and every drawing call shares them.
 */
#region

using System;
using System.Drawing;
using System.Resources;
using GARVOVAN.Profile.Utilities.Comms;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.TextMessageHelper;
using DeviceTypes = GARVOVAN.FileIO.DeviceTypes;
using MliAdvancedParameters = GARVOVAN.Profile.Utilities.Logs.MliAdvancedParameters;
using MliAuxParameters = GARVOVAN.Profile.Utilities.Logs.MliAuxParameters;
using MliParameters = GARVOVAN.Profile.Utilities.Logs.MliParameters;
using MliX6AdvancedParameters = GARVOVAN.Profile.Utilities.Logs.MliX6AdvancedParameters;

#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class DrawLogs
    {
        #region Fields

        /// <summary>
        /// Source of the conversion factors and unit titles. LoadUnitsInformation replaces it with
        /// a default instance when it is null.
        /// </summary>
        private UnitsInformation mUnitsInformation;
        private MonitorType mMonitorType;
        /// <summary>
        /// Starts at 1. The MLI section reads it to pick the taller Mli5k header height only when
        /// there is a single monitoring point.
        /// </summary>
        private int mNumMonitoringPoints = 1;
        private ActivateLogParameters currentParam;
        /// <summary>
        /// Holds one flag per name in ActivateLogParameters, because its length comes from
        /// Enum.GetNames when the object is created.
        /// </summary>
        private bool[] mMainDevicesPrinted = new bool[Enum.GetNames(typeof(ActivateLogParameters)).Length];
        private bool[] mMliDevicesPrinted = new bool[2];
        /// <summary>
        /// Unlike the two arrays above, it has no initializer, so it stays null until something
        /// assigns it.
        /// </summary>
        private bool[] mSecondaryDevicesPrinted;

        /// <summary>
        /// Provides the localized list strings (flow loss, wet recovery, dual data rate, unit of
        /// time, sampling type) from the controls assembly. mResourceManager below provides labels
        /// and format strings from this assembly.
        /// </summary>
        private ResourceManager mUserControlsResourceManager;
        private ResourceManager mResourceManager;

        #region Drawing Stuffs

        /// <summary>
        /// The size is given in inches because both fonts are built with GraphicsUnit.Inch. It is
        /// also one part of textOffset, the row step.
        /// </summary>
        float fontSize = .125f;
        /// <summary>
        /// Heights of the boxed sections, in the same coordinate units as the offsets below. The
        /// section routines pass headerBorderHeight plus one of these to
        /// AddMonitoringPointToHeader, so changing a height here also changes the value handed to
        /// that call.
        /// </summary>
        float collectInfoBorderHeight = 1.25f;
        float parametersBorderHeight = 1f;
        float parametersBorderHeight2 = 1.25f;
        float parametersBorderHeight3 = 1.5f;
        float rainParametersBorderHeight = 0.5f;
        float echoRainParametersBorderHeight = 0.625f;
        float echoAdvancedParametersHeight = 2.75f;
        float mliParametersBorderHeight = 1.63f;
        float mliTIMParametersBorderHeight = 2.13f;
        float mli5kParametersBorderHeight = 2.5f;
        float xioParametersBorderHeight = 2.5f;
        float resultsBorderHeight = .88f;
        
        /// <summary>
        /// Horizontal positions for header text, measured from the left edge of the header strip.
        /// </summary>
        float headerTextOffsetX = .1f;
        float headerTextOffsetX_1 = 0.1f;
        float headerTextOffsetX_2 = 1.5f;
        float headerTextOffsetX_2_1 = 2.25f;
        float headerTextOffsetX_3 = 3f;
        float headerTextOffsetX_4 = 4.5f;
        float headerTextOffsetX_5 = 6f;
        /// <summary>
        /// Vertical padding above the first text row in a box. It is also the second part of the
        /// row step.
        /// </summary>
        float headerTextOffsetY = .0625f;
        float headerBorderHeight = .3f;
        /// <summary>
        /// Width of every rectangle drawn here, header strips and boxes alike.
        /// </summary>
        float headerBorderWidth = 7.5f;
        
        float fieldBorderHeight = 1.625f;
        float collectBorderHeight = 1.75f;
        float activateBorderHeight = 2.5f;
        float sensorInfoBorderHeight = 1.63f;
        /// <summary>
        /// Left edges of the three text columns in a parameter box: 0.1, 2.75 and 5. Text is
        /// near-aligned from these points, so it grows rightward from each edge.
        /// </summary>
        float centerTextOffsetX_1 = .1f;
        float centerTextOffsetX_2 = 2.75f;
        float centerTextOffsetX_3 = 5f;
        float powerSavingBorderHeight = 2f;
        
        float accuYappResultsBorderHeight = 2.5f;
        float ultraResultsBorderHeight = 1.5f;
        float ultraResultsBorderHeight12Pairs = 3f;

        /// <summary>
        /// Created once by InitializeDrawingItems and reused for every string and rectangle on
        /// every page.
        /// </summary>
        System.Drawing.Font fontRegular;
        System.Drawing.Font fontBold;
        System.Drawing.Pen pen;
        System.Drawing.SolidBrush black;
        System.Drawing.StringFormat formatNear;
        System.Drawing.StringFormat formatCenter;

        /// <summary>
        /// Vertical distance between text rows, set to fontSize + headerTextOffsetY.
        /// </summary>
        float textOffset;

        #endregion

        /// <summary>
        /// Conversion factors and unit titles. The constructor calls LoadUnitsInformation, which
        /// overwrites all twelve factor and title pairs, so these initial values are replaced
        /// before any drawing happens.
        /// </summary>
        private float depthFactor = 1, rainFactor = 1, areaFactor = 1, quantityFactor = 1, velFactor = 1;
        private float voltFactor = 1, timeFactor = 1, tempFactor = (float)9800;
        private float dBFactor = 1, volumeFactor = 1;
        private float batteryVoltFactor = 1, volTGFactor = 1;
        private string depthTitle = String.Empty, rainTitle = String.Empty, areaTitle = String.Empty, quantityTitle = String.Empty, velTitle = String.Empty;
        private string voltTitle = String.Empty, timeTitle = String.Empty, tempTitle = String.Empty, dBTitle = String.Empty, volumeTitle = String.Empty;
        private string batteryVoltTitle = String.Empty, volTGTitle = String.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// mUnitsInformation is assigned before LoadUnitsInformation runs because that method reads
        /// it. A null argument is replaced there by a default UnitsInformation.
        /// </summary>
        public DrawLogs(MonitorType type, UnitsInformation unitsInformation)
        {
            mMonitorType = type;
            mUnitsInformation = unitsInformation;
            InitializeDrawingItems();
            LoadUnitsInformation();
            LoadResourceManagers();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The property can only be written. Setting it re-runs LoadUnitsInformation, so later
        /// drawing uses the new factors and titles while text already drawn keeps the old ones.
        /// </summary>
        public UnitsInformation UnitsInformation
        {
            set
            {
                mUnitsInformation = value;
                LoadUnitsInformation();
            }
        }

        #endregion

        #region Privates
        

        /// <summary>
        /// ResourceManager finds resources lazily, so a wrong base name only shows up when
        /// GetString is called. GetString returns null when a key is missing.
        /// </summary>
        private void LoadResourceManagers()
        {
            mResourceManager = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", this.GetType().Assembly);

            System.Reflection.Assembly mControlsAssembly;
            // Assembly.Load throws when the named assembly cannot be resolved, so such a failure
            // surfaces while the object is being constructed rather than while printing.
            mControlsAssembly = global::System.Reflection.Assembly.Load("GARVOVAN.Profile.Utilities.Controls");
            mUserControlsResourceManager = new ResourceManager("GARVOVAN.Profile.Utilities.Controls.Strings",
                                                                   mControlsAssembly);
        }

        /// <summary>
        /// Copies one factor and one title per unit kind into fields, narrowing each factor to
        /// float. It runs on construction and each time the UnitsInformation property is set.
        /// </summary>
        private void LoadUnitsInformation()
        {
            if (mUnitsInformation == null)
            {
                mUnitsInformation = new UnitsInformation();
            }

            depthFactor = (float)mUnitsInformation.GetFactor(Units.DepthUnits);
            depthTitle = mUnitsInformation.GetTitle(Units.DepthUnits);

            areaFactor = (float)mUnitsInformation.GetFactor(Units.AreaUnits);
            areaTitle = mUnitsInformation.GetTitle(Units.AreaUnits);

            quantityFactor = (float)mUnitsInformation.GetFactor(Units.QuantityUnits);
            quantityTitle = mUnitsInformation.GetTitle(Units.QuantityUnits);

            velFactor = (float)mUnitsInformation.GetFactor(Units.VelocityUnits);
            velTitle = mUnitsInformation.GetTitle(Units.VelocityUnits);

            voltFactor = (float)mUnitsInformation.GetFactor(Units.VoltageUnits);
            voltTitle = mUnitsInformation.GetTitle(Units.VoltageUnits);

            // Battery voltage uses the same VoltageUnits factor and title as general voltage.
            batteryVoltFactor = (float) mUnitsInformation.GetFactor (Units.VoltageUnits);
            batteryVoltTitle = mUnitsInformation.GetTitle (Units.VoltageUnits);

            timeFactor = (float)mUnitsInformation.GetFactor(Units.TimeUnitsSeconds);
            timeTitle = mUnitsInformation.GetTitle(Units.TimeUnitsSeconds);

            tempFactor = (float)mUnitsInformation.GetFactor(Units.TemperatureUnits);
            tempTitle = mUnitsInformation.GetTitle(Units.TemperatureUnits);

            dBFactor = (float)mUnitsInformation.GetFactor(Units.DecibelUnits);
            dBTitle = mUnitsInformation.GetTitle(Units.DecibelUnits);

            volumeFactor = (float)mUnitsInformation.GetFactor(Units.VolumeUnits);
            volumeTitle = mUnitsInformation.GetTitle(Units.VolumeUnits);

            rainFactor = (float)mUnitsInformation.GetFactor(Units.RainfallUnits);
            rainTitle = mUnitsInformation.GetTitle(Units.RainfallUnits);

            // The StormCaptorVolume unit supplies the volTG factor and title pair.
            volTGFactor = (float)mUnitsInformation.GetFactor(Units.StormCaptorVolume);
            volTGTitle = mUnitsInformation.GetTitle(Units.StormCaptorVolume);
        }

        private void InitializeDrawingItems()
        {
            // Because the size is in inches, text height stays the same whatever the page unit or
            // printer resolution.
            fontRegular = new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Regular,
                                                  System.Drawing.GraphicsUnit.Inch);
            fontBold = new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Bold,
                                               System.Drawing.GraphicsUnit.Inch);
            // A pen width of 0 makes GDI+ draw the thinnest line the device supports, whatever the
            // current transform.
            pen = new System.Drawing.Pen(System.Drawing.Color.Black, 0);
            black = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

            // Near/near alignment anchors each string at its top-left point. Every row in the
            // sections below uses this format.
            formatNear = new System.Drawing.StringFormat();
            formatNear.Alignment = System.Drawing.StringAlignment.Near;
            formatNear.LineAlignment = System.Drawing.StringAlignment.Near;

            // Center/center alignment places a string around the given point, for text positioned
            // by its midpoint.
            formatCenter = new System.Drawing.StringFormat();
            formatCenter.Alignment = System.Drawing.StringAlignment.Center;
            formatCenter.LineAlignment = System.Drawing.StringAlignment.Center;

            // With fontSize 0.125 and headerTextOffsetY 0.0625, this gives a row step of 0.1875.
            textOffset = fontSize + headerTextOffsetY;
        }

        #endregion

        #region Velocity / DVR Parameters

        /// <summary>
        /// Draws one velocity section. For a point, it takes the first non-null of the plain, 5k
        /// and X6 velocity parameters, draws them with the matching overload, adds the
        /// monitoring-point header and overlays the raw velocity result when one exists.
        /// </summary>
        private void DrawVelocityParameters(System.Drawing.Printing.PrintPageEventArgs ev, ActivateLog log,
                                         int monitoringPoint)
        {
            DeviceParameters velocityParameters = null;
            VelocityResults velocityResults = null;
            // Only 0 selects the first set. Any other value, including 1 or a negative number,
            // reads the second set.
            if (monitoringPoint == 0)
            {
                if (log.VelocityParameters != null)
                {
                    velocityParameters = log.VelocityParameters;
                }
                else if (log.Velocity5k != null)
                {
                    velocityParameters = log.Velocity5k;
                }
                else
                {
                    // If all three properties are null, this leaves velocityParameters null and
                    // the whole section is skipped below.
                    velocityParameters = log.VelocityX6;
                }
                velocityResults = log.VelocityResults;
            }
            else
            {
                if (log.VelocityParameters2 != null)
                {
                    velocityParameters = log.VelocityParameters2;
                }
                else if (log.Velocity5k_2 != null)
                {
                    velocityParameters = log.Velocity5k_2;
                }
                else
                {
                    velocityParameters = log.VelocityX6_2;
                }
                velocityResults = log.VelocityResults_2;
            }

            if (velocityParameters != null)
            {
                // Each cast makes the compiler bind to the type-specific overload. The object's
                // runtime type decides which branch runs.
                if (velocityParameters is Velocity5kParameters)
                {
                    DrawVelocityParameters(ev, (Velocity5kParameters)velocityParameters);
                }
                else if (velocityParameters is VelocityX6Parameters)
                {
                    DrawVelocityParameters(ev, (VelocityX6Parameters)velocityParameters);
                }
                else if (velocityParameters is ComboVelocityParameters)
                {
                    DrawVelocityParameters(ev, (ComboVelocityParameters)velocityParameters);
                }
                else if (velocityParameters is ComboProfilerVelocityParameters)
                {
                    DrawVelocityParameters(ev, (ComboProfilerVelocityParameters)velocityParameters);
                }
                else if (velocityParameters is ComboDownwardVelocityParameters)
                {
                    DrawVelocityParameters(ev, (ComboDownwardVelocityParameters)velocityParameters);
                }

                // The height passed is parametersBorderHeight plus headerBorderHeight, 1 + 0.3 =
                // 1.3.
                AddMonitoringPointToHeader(ev, monitoringPoint, parametersBorderHeight + headerBorderHeight);

                if (velocityResults != null)
                {
                    // Moves the origin back up by one box height so the result lands inside the
                    // box just drawn, on its first row (y = 0.0625) in the third column. The
                    // opposite translate below restores the origin.
                    ev.Graphics.TranslateTransform(0, -parametersBorderHeight);
                    float currentHeightOffset = headerTextOffsetY;

                    string velocity = GetValueString(Units.VelocityUnits, mResourceManager.GetString("strRawVelocity"),
                                                     velocityResults.Velocity);
                    ev.Graphics.DrawString(velocity, fontRegular, black, centerTextOffsetX_3, currentHeightOffset,
                                           formatNear);

                    // Restores the origin to below the box. Without it, the next section would be
                    // drawn over this one.
                    ev.Graphics.TranslateTransform(0, parametersBorderHeight);
                }
            }
        }

        #endregion

        #region Pressure Parameters
        
        /// <summary>
        /// Draws one pressure section, choosing parameters with the same fallback order and point
        /// rule as the velocity section: plain, then 5k, then X6. Results add adjusted depth and,
        /// for non-combo results, temperature.
        /// </summary>
        private void DrawPressureParameters(System.Drawing.Printing.PrintPageEventArgs ev, ActivateLog log,
                                         int monitoringPoint)
        {
            DeviceParameters pressureParameters = null;
            PressureResults pressureResults = null;
            if (monitoringPoint == 0)
            {
                if (log.PressureParameters != null)
                {
                    pressureParameters = log.PressureParameters;
                }
                else if (log.Pressure5k != null)
                {
                    pressureParameters = log.Pressure5k;
                }
                else
                {
                    pressureParameters = log.PressureX6;
                }
                pressureResults = log.PressureResults;
            }
            else
            {
                if (log.PressureParameters2 != null)
                {
                    pressureParameters = log.PressureParameters2;
                }
                else if (log.Pressure5k_2 != null)
                {
                    pressureParameters = log.Pressure5k_2;
                }
                else
                {
                    pressureParameters = log.PressureX6_2;
                }
                pressureResults = log.PressureResults_2;
            }

            // When none of the three properties is set, the section, its header and its results
            // are all skipped.
            if (pressureParameters != null)
            {
                if (pressureParameters is Pressure5kParameters)
                {
                    DrawPressureParameters(ev, (Pressure5kParameters)pressureParameters);
                }
                else if (pressureParameters is PressureX6Parameters)
                {
                    DrawPressureParameters(ev, (PressureX6Parameters)pressureParameters);
                }
                else if (pressureParameters is ComboPressureParameters)
                {
                    DrawPressureParameters(ev, (ComboPressureParameters)pressureParameters);
                }

                // Header height is 1 + 0.3 = 1.3, the same as for velocity.
                AddMonitoringPointToHeader(ev, monitoringPoint, parametersBorderHeight + headerBorderHeight);

                if (pressureResults != null)
                {
                    ev.Graphics.TranslateTransform(0, -parametersBorderHeight);
                    // Equals 0.0625 + 4 × 0.1875 = 0.8125, which is the fifth row of the box.
                    float currentHeightOffset = headerTextOffsetY + textOffset * 4;

                    string depth = GetValueString(Units.DepthUnits, mResourceManager.GetString("strDepth"),
                                                  pressureResults.AdjustedDepth);

                    ev.Graphics.DrawString(depth, fontRegular, black, centerTextOffsetX_1, currentHeightOffset, formatNear);
                    // Combo pressure results print depth only. Other pressure results also print
                    // temperature in the second column of the same row.
                    if (!(pressureResults is ComboPressureResults))
                    {
                        string temp = GetTemperatureString(mResourceManager.GetString("strTemp"), pressureResults.Temperature);
                        ev.Graphics.DrawString(temp, fontRegular, black, centerTextOffsetX_2, currentHeightOffset, formatNear);
                    }

                    ev.Graphics.TranslateTransform(0, parametersBorderHeight);
                }
            }
        }

        #endregion

        #region Rain Parameters
        
        /// <summary>
        /// Rain has a single parameter set. The log's rain properties are chosen the same way for
        /// every monitoring point, and monitoringPoint only reaches the header call.
        /// </summary>
        private void DrawRainParameters(System.Drawing.Printing.PrintPageEventArgs ev, ActivateLog log,
                                         int monitoringPoint)
        {
            DeviceParameters rainParameters = null;
            if (log.RainParameters != null)
            {
                rainParameters = log.RainParameters;
            }
            else if (log.Rain5k != null)
            {
                rainParameters = log.Rain5k;
            }
            else
            {
                rainParameters = log.RainX6;
            }

            if (rainParameters != null)
            {
                if (rainParameters is Rain5kParameters)
                {
                    DrawRainParameters(ev, (Rain5kParameters)rainParameters);
                }
                else if (rainParameters is RainX6Parameters)
                {
                    DrawRainParameters(ev, (RainX6Parameters)rainParameters);
                }

                // Rain boxes are shorter, so the header height here is 0.5 + 0.3 = 0.8.
                AddMonitoringPointToHeader(ev, monitoringPoint, rainParametersBorderHeight + headerBorderHeight);
            }
        }

        #endregion

        #region MLI Parameters

        /// <summary>
        /// MLI parameters come straight from MliParameters for point 0 or MliParameters2 for any
        /// other point, with no 5k or X6 fallback. A null property skips the section.
        /// </summary>
        private void DrawMliParameters(System.Drawing.Printing.PrintPageEventArgs ev, ActivateLog log,
                                        int monitoringPoint)
        {
            DeviceParameters mliParameters = null;
            if (monitoringPoint == 0) 
            {
                if (log.MliParameters != null)
                {
                    mliParameters = log.MliParameters;
                }
            }
            else
            {
                if (log.MliParameters2 != null)
                {
                    mliParameters = log.MliParameters2;
                }
            }

            if (mliParameters != null)
            {
                if (mliParameters is Mli5kParameters)
                {
                    DrawMliParameters(ev, (Mli5kParameters)mliParameters);
                    // Mli5k uses the 2.5 height only with one monitoring point and 1.63 otherwise.
                    // With two points, for example, the header call receives 1.63 + 0.3 = 1.93.
                    if (mNumMonitoringPoints == 1)
                    {
                        AddMonitoringPointToHeader(ev, monitoringPoint, mli5kParametersBorderHeight + headerBorderHeight);
                    }
                    else
                    {
                        AddMonitoringPointToHeader(ev, monitoringPoint, mliParametersBorderHeight + headerBorderHeight);
                    }
                    
                }
                else if (mliParameters is MliX6Parameters)
                {
                    DrawMliParameters(ev, (MliX6Parameters)mliParameters);
                    // This monitor list matches the one the MliX6Parameters overload uses to size
                    // its box. The two lists must stay identical so the header height agrees with
                    // the box actually drawn.
                    if (mMonitorType == MonitorType.FlowHawk ||
                        mMonitorType == MonitorType.FlowShark ||
                        mMonitorType == MonitorType.MiniSam ||
                        mMonitorType == MonitorType.TritonIM ||
                        mMonitorType == MonitorType.TritonPlus)
                    {
                        AddMonitoringPointToHeader(ev, monitoringPoint, mliTIMParametersBorderHeight + headerBorderHeight);
                    }
                    else
                    {
                        AddMonitoringPointToHeader(ev, monitoringPoint, mliParametersBorderHeight + headerBorderHeight);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the MLI header strip and steps below it. It then draws a box whose rows go top to
        /// bottom in textOffset steps across three columns. Five rows are common to all monitors,
        /// and further rows depend on the monitor type. At the end it moves the origin below the
        /// box.
        /// </summary>
        private void DrawMliParameters(System.Drawing.Printing.PrintPageEventArgs ev, MliX6Parameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString(mResourceManager.GetString("strMliParameters"), fontRegular, black, headerTextOffsetX, headerTextOffsetY,
                                   formatNear);

            //Offset to the next portion of the document
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
      
            // Monitors that print the extra cross-check rows need the taller 2.13-inch
            // box. Other monitors use 1.63 inches.
            float containerHeight = mliParametersBorderHeight;
            if (mMonitorType == MonitorType.FlowHawk ||
                mMonitorType == MonitorType.FlowShark ||
                mMonitorType == MonitorType.MiniSam ||
                mMonitorType == MonitorType.TritonIM ||
                mMonitorType == MonitorType.TritonPlus)
            {
                containerHeight = mliTIMParametersBorderHeight;
            }
            // The box height is fixed before any rows are written, so the rows added below must
            // fit inside the chosen height.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, containerHeight);
            // The first row starts at 0.0625, and each later row adds 0.1875.
            float currentHeightOffset = headerTextOffsetY;

            //Cryout
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strCryout"), par.PhoneNumber), fontRegular, black, headerTextOffsetX, currentHeightOffset, formatNear);

            //Velocity scrubbing
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strVelocityScrubbing"), par.VelocityEditing), fontRegular, black, centerTextOffsetX_2, currentHeightOffset, formatNear);

            //Pressure Calibration
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strPressureCalibration"), par.PressureCalibration), fontRegular, black, centerTextOffsetX_3, currentHeightOffset, formatNear);

            currentHeightOffset += textOffset;

            string highHigh = GetValueString(Units.DepthUnits, mResourceManager.GetString("strHighThreshold"), par.HighDepthThreshold);
            ev.Graphics.DrawString(highHigh, fontRegular, black, centerTextOffsetX_1, currentHeightOffset, formatNear);

            highHigh = GetValueString(Units.DepthUnits, mResourceManager.GetString("strHighHighThreshold"), par.HighHighDepthThreshold);
            ev.Graphics.DrawString(highHigh, fontRegular, black, centerTextOffsetX_2, currentHeightOffset, formatNear);

            //flow loss
            String flowLoss = mUserControlsResourceManager.GetString("strMLIFlowLossTypes");
            // The localized list string and the numeric mode are passed to ComboBoxHelper, and its
            // result becomes the displayed text. Wet recovery, dual data rate, unit of time and
            // sampling type follow the same pattern.
            flowLoss = ComboBoxHelper.GetComboBoxPairsString(flowLoss, (int)par.FlowLossMode);
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strFlowLossMode"), flowLoss), fontRegular, black, centerTextOffsetX_3, currentHeightOffset, formatNear);

            currentHeightOffset += textOffset;

            //flow loss percent
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strFlowPercentLoss"), par.FlowLossPercentageLoss), fontRegular, black, centerTextOffsetX_1, currentHeightOffset, formatNear);
            //Flow Averages
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strFlowsToAverage"), par.FlowsToAverage), fontRegular, black, centerTextOffsetX_2, currentHeightOffset, formatNear);

            //Wet Recovery
            String wetRecovery = mUserControlsResourceManager.GetString("strMLIWetRecovery");
            wetRecovery = ComboBoxHelper.GetComboBoxPairsString(wetRecovery, (int)par.FlowLossWetRecovery);
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strWetRecovery"), wetRecovery), fontRegular, black, centerTextOffsetX_3, currentHeightOffset, formatNear);

            currentHeightOffset += textOffset;

            //Holidays
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strHolidaysEnabled"), par.Holidays), fontRegular, black, centerTextOffsetX_1, currentHeightOffset, formatNear);

            //Unidepth averages
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strUnidepthsToAverage"), par.UnidepthsToAverage), fontRegular, black, centerTextOffsetX_2, currentHeightOffset, formatNear);

            //Store Avg Unidepth
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strStoreAverageUnidepth"), par.StoreAverageUnidepth), fontRegular, black, centerTextOffsetX_3, currentHeightOffset, formatNear);

            currentHeightOffset += textOffset;

            //Flow DRM
            String flowDataRate = mUserControlsResourceManager.GetString("strMLIDualDataRate");
            flowDataRate = ComboBoxHelper.GetComboBoxPairsString(flowDataRate, (int)par.DualDataRate);
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strDualDataRate"), flowDataRate), fontRegular, black, centerTextOffsetX_1, currentHeightOffset, formatNear);

            //DDR Threshold
            highHigh = GetValueString(Units.DepthUnits, mResourceManager.GetString("strDdrThreshold"), par.DDRThreshold);
            // The DDR threshold goes in the third column, so the second column stays blank on this
            // row.
            ev.Graphics.DrawString(highHigh, fontRegular, black, centerTextOffsetX_3, currentHeightOffset, formatNear);
            currentHeightOffset += textOffset;
            // AquaProII skips the SCADA, rain, sampler and delay rows. Other monitors add three
            // rows for eight in all, and the eighth row ends at 0.0625 + 8 × 0.1875 = 1.5625,
            // inside the 1.63 box.
            if (mMonitorType != MonitorType.AquaProII)
            {
                //SCADA Enable
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strScadaEnable"), par.ScadaEnable), fontRegular, black, centerTextOffsetX_1, currentHeightOffset, formatNear);

                //Rain Threshold
                string rainThreshold = GetValueString(Units.RainfallUnits, mResourceManager.GetString("strRainThreshold"), par.RainTotal);
                ev.Graphics.DrawString(rainThreshold, fontRegular, black, centerTextOffsetX_2, currentHeightOffset, formatNear);

                //Time Period
                string timePeriod = mUserControlsResourceManager.GetString("strMLIUnitOfTime");
                timePeriod = ComboBoxHelper.GetComboBoxPairsString(timePeriod, (int)par.RainUnitOfTime);
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strRainTotalPeriod"), timePeriod), fontRegular, black, centerTextOffsetX_3, currentHeightOffset, formatNear);

                currentHeightOffset += textOffset;

                //Sampling Type
                String samplingType = mUserControlsResourceManager.GetString("strMLISamplingType");
                samplingType = ComboBoxHelper.GetComboBoxPairsString(samplingType, (int)par.SamplerMode);
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strSamplerMode"), samplingType), fontRegular, black, centerTextOffsetX_1, currentHeightOffset, formatNear);

                float sampleValue = par.SamplerTrigger;
                Core.Units sampleUnits = Core.Units.RainfallUnits;
                // The sampler mode sets the units of the trigger value. Mode 0 and any mode not
                // listed share rainfall units through the combined case/default label.
                switch (par.SamplerMode)
                {
                    case 0:
                    default:
                        sampleUnits = Core.Units.RainfallUnits;
                        break;
                    case 1:
                        sampleUnits = Core.Units.DepthUnits;
                        break;
                    case 2:
                        sampleUnits = Core.Units.QuantityUnits;
                        break;
                    case 3:
                        sampleUnits = Core.Units.VolumeUnits;
                        // Volume triggers are divided by 1,000,000 before formatting. A stored
                        // 2,500,000, for example, is passed on as 2.5 in volume units.
                        sampleValue /= 1000000;
                        break;
                }
                string sampleString = GetValueString(sampleUnits, mResourceManager.GetString("strSamplerTrigger"), sampleValue);
                ev.Graphics.DrawString(sampleString, fontRegular, black, centerTextOffsetX_2, currentHeightOffset, formatNear);

                //Samples per
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strSamplesPerWakeup"), par.SamplesPerWakeup), fontRegular, black, centerTextOffsetX_3, currentHeightOffset, formatNear);

                currentHeightOffset += textOffset;

                //SamplerDelay
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strSamplerDelay"), par.SamplerDelay), fontRegular, black, centerTextOffsetX_1, currentHeightOffset, formatNear);

                currentHeightOffset += textOffset;
            }

            // Adds three cross-check and sensor rows. Together with the sampler rows this makes
            // eleven rows ending at 0.0625 + 11 × 0.1875 = 2.125, which fits the 2.13 box chosen
            // above.
            if (mMonitorType == MonitorType.FlowHawk ||
                mMonitorType == MonitorType.FlowShark ||
                mMonitorType == MonitorType.MiniSam ||
                mMonitorType == MonitorType.TritonIM ||
                mMonitorType == MonitorType.TritonPlus)
            {
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strCrossCheckDepth"), par.CrossCheckDepth),
                                      fontRegular, black, centerTextOffsetX_1, currentHeightOffset, formatNear);

                string tolerance = GetValueString(Units.DepthUnits, mResourceManager.GetString("strCrossCheckDepthTolerance"), par.CrossCheckDepthTolerance);
                ev.Graphics.DrawString(tolerance, fontRegular, black, centerTextOffsetX_2, currentHeightOffset, formatNear);
                // FlowHawk, FlowShark and MiniSam also show SCADA in the third column of this row,
                // while Triton IM and Triton Plus leave that column empty.
                if (mMonitorType != MonitorType.TritonIM && mMonitorType != MonitorType.TritonPlus)
                {
                    //SCADA Enable
                    ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strScadaEnable"), par.ScadaEnable), fontRegular, black, centerTextOffsetX_3, currentHeightOffset, formatNear);
                }
                currentHeightOffset += textOffset;

                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strCrossCheckVelocity"), par.CrossCheckVelocity),
                                      fontRegular, black, centerTextOffsetX_1, currentHeightOffset, formatNear);

                tolerance = GetValueString(Units.VelocityUnits, mResourceManager.GetString("strCrossCheckVelocityTolerance"), par.CrossCheckVelocityTolerance);
                ev.Graphics.DrawString(tolerance, fontRegular, black, centerTextOffsetX_2, currentHeightOffset, formatNear);
                currentHeightOffset += textOffset;

                //Depth and Velocity sensor
                String sensorString = String.Format(mResourceManager.GetString("strDepthSensor"), GetComboSensor((DeviceTypes)par.DepthComboSensor));
                // The raw sensor values are cast to DeviceTypes before lookup. A value
                // GetComboSensor does not list yields null, which String.Format renders as empty
                // text after the label.
                ev.Graphics.DrawString(sensorString, fontRegular, black, centerTextOffsetX_1, currentHeightOffset, formatNear);
                sensorString = String.Format(mResourceManager.GetString("strVelocitySensor"), GetComboSensor((DeviceTypes)par.VelocityComboSensor));
                ev.Graphics.DrawString(sensorString, fontRegular, black, centerTextOffsetX_2, currentHeightOffset, formatNear);
            }
            // Moves down by the same containerHeight the box was drawn with. The origin therefore
            // ends header plus box height below where the method started, and the next section
            // starts under the box.
            ev.Graphics.TranslateTransform(0, containerHeight);
        }

        //Since we do not need the preamble for the combo string, we return null if not known device.
        private String GetComboSensor(DeviceTypes devType)
        {
            // Each of the twelve listed device types maps to its own resource key. The result is
            // also null when a listed key is missing from the resources, since GetString returns
            // null in that case.
            String sensorString = null;
            switch (devType)
            {
                case DeviceTypes.PeakCombo1:
                    sensorString = mResourceManager.GetString("strDevicePeakCombo1");
                    break;
                case DeviceTypes.PeakCombo2:
                    sensorString = mResourceManager.GetString("strDevicePeakCombo2");
                    break;
                case DeviceTypes.SurfaceCombo1:
                    sensorString = mResourceManager.GetString("strDeviceSurfaceCombo1");
                    break;
                case DeviceTypes.SurfaceCombo2:
                    sensorString = mResourceManager.GetString("strDeviceSurfaceCombo2");
                    break;
                case DeviceTypes.SmartDepth1:
                    sensorString = mResourceManager.GetString("strDeviceSmartDepth1");
                    break;
                case DeviceTypes.SmartDepth2:
                    sensorString = mResourceManager.GetString("strDeviceSmartDepth2");
                    break;
                case DeviceTypes.PeakComboSl1:
                    sensorString = mResourceManager.GetString("strDevicePeakComboSL1");
                    break;
                case DeviceTypes.PeakComboSl2:
                    sensorString = mResourceManager.GetString("strDevicePeakComboSL2");
                    break;
                case DeviceTypes.Surcharge1:
                    sensorString = mResourceManager.GetString("strDeviceSurcharge1");
                    break;
                case DeviceTypes.Surcharge2:
                    sensorString = mResourceManager.GetString("strDeviceSurcharge2");
                    break;
                case DeviceTypes.Profiler1:
                    sensorString = mResourceManager.GetString("strDeviceProfiler1");
                    break;
                case DeviceTypes.Profiler2:
                    sensorString = mResourceManager.GetString("strDeviceProfiler2");
                    break;
            }
            return sensorString;
        }

        #endregion


    }
}
