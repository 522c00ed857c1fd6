/*
 * Prints the parameter sections of an activate log onto printer pages, one boxed section per
 * device, stacked down the page by moving the graphics origin with TranslateTransform.
 * DrawActivateDeviceParameters runs three phases in a fixed order: the seven main device slots,
 * then the log's DeviceParams list, then the MLI devices. Before drawing a section, each phase
 * compares its fixed height from GetDeviceBorderHeight with the space left on the page. If the
 * section doesn't fit, the phase returns and the method sets HasMorePages. The printed-flag arrays
 * built by InitializePrintedDevices, together with the currentParam field, outlive each PrintPage
 * call, so the next page starts at the first section not yet printed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Resources;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using utils = GARVOVAN.Profile.Utilities.Core.Utilities;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Microsoft.Win32;
using EntityUnitDefaults = GARVOVAN.Profile.Utilities.Core.EntityUnitDefaults;
using GARVOVAN.Profile.Utilities.Procedures;
using GARVOVAN.Profile.Utilities.Controls.ServerErrorControls;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	public partial class DrawLogs
	{
        /// <summary>
        /// Draws the MLI USB device parameters in activate logs
        /// </summary>
        /// <param name="ev">PrintPageEventArgs for Printer Graphics</param>
        /// <param name="par">Mli5kParameters for MLI parameters</param>
        private void DrawMliParameters(System.Drawing.Printing.PrintPageEventArgs ev, Mli5kParameters par)
        {
            // Every coordinate here is relative to the current graphics origin, so the header box
            // always starts at (0,0) wherever the caller has moved the origin on the page.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString(mResourceManager.GetString("strMliParameters"), fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Moves the origin below the header so the parameter box also starts at y = 0. The
            // matching translate at the end of the method moves past the body box, which leaves
            // the origin under this whole section for the next one.
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            // The body box height depends on the monitoring-point count:
            // mli5kParametersBorderHeight for one point, mliParametersBorderHeight for more than
            // one. With more than one point, the rain and sampler rows further down are also left
            // out.
            float mliBorderHeight = mli5kParametersBorderHeight;
            if (mNumMonitoringPoints > 1)
            {
                mliBorderHeight = mliParametersBorderHeight;
            }
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, mliBorderHeight);    //Draws the box around the parameters
            // currentHeight is the y position of the current text row inside the box. Each row
            // adds textOffset, and up to three values share a row at the column offsets
            // centerTextOffsetX_1 to _3.
            float currentHeight = headerTextOffsetY;

            // Each label is a format string from the resources, filled with the raw value. A bool
            // such as DialOutEnable prints as True or False.
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strCryoutEnable"), par.DialOutEnable), fontRegular, black, centerTextOffsetX_1, currentHeight, formatNear);
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strCryout"), par.PhoneNumber), fontRegular, black, centerTextOffsetX_2, currentHeight, formatNear);
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strRetries"), par.DialOutRetries), fontRegular, black, centerTextOffsetX_3, currentHeight, formatNear);
            currentHeight += textOffset;

            // MLI basic trigger (CA7)
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strHighEnable"), par.BasicTriggerEnable[0]), fontRegular, black, centerTextOffsetX_1, currentHeight, formatNear);
            // Depth thresholds and returns go through GetValueString with Units.Feet, so the value
            // is formatted in that unit next to its label rather than printed raw.
            string value = GetValueString(Units.Feet, mResourceManager.GetString("strHighThreshold"), par.HighDepthThreshold);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_2, currentHeight, formatNear);
            value = GetValueString(Units.Feet, mResourceManager.GetString("strHighReturn"), par.HighDepthReturn);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_3, currentHeight, formatNear);
            currentHeight += textOffset;

            // BasicTriggerEnable is read by position: index 0 for high, 1 for high-high, 2 for low
            // and 3 for rain. Each index must stay paired with its threshold and return row.
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strHighHighEnable"), par.BasicTriggerEnable[1]), fontRegular, black, centerTextOffsetX_1, currentHeight, formatNear);
            value = GetValueString(Units.Feet, mResourceManager.GetString("strHighHighThreshold"), par.HighHighDepthThreshold);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_2, currentHeight, formatNear);
            value = GetValueString(Units.Feet, mResourceManager.GetString("strHighHighReturn"), par.HighHighDepthReturn);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_3, currentHeight, formatNear);
            currentHeight += textOffset;

            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strLowEnable"), par.BasicTriggerEnable[2]), fontRegular, black, centerTextOffsetX_1, currentHeight, formatNear);
            value = GetValueString(Units.Feet, mResourceManager.GetString("strLowThreshold"), par.LowDepthThreshold);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_2, currentHeight, formatNear);
            value = GetValueString(Units.Feet, mResourceManager.GetString("strLowReturn"), par.LowDepthReturn);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_3, currentHeight, formatNear);
            currentHeight += textOffset;

            // The rain trigger row, and later the sampler block, are printed only when there is
            // exactly one monitoring point.
            if (mNumMonitoringPoints == 1)
            {
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strRainEnable"), par.BasicTriggerEnable[3]), fontRegular, black, centerTextOffsetX_1, currentHeight, formatNear);
                value = GetValueString(Units.Inches, mResourceManager.GetString("strRainThreshold"), par.RainThreshold);
                ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_2, currentHeight, formatNear);
                value = GetValueString(Units.Inches, mResourceManager.GetString("strRainReturn"), par.RainReturn);
                ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_3, currentHeight, formatNear);
                currentHeight += textOffset;
            }
 
            // if it is an mli5k it will have interval parameters which are the flow parameters on an MLI pro
            string flowLossMode = mResourceManager.GetString("strOff");
            // The mode text is Off unless flow loss is enabled. When enabled, only
            // DailyDepthPattern gives the depth-pattern text, and every other entity value shows
            // the daily-flow-pattern text.
            if (par.FlowLossEnable)
            {
                if (par.FlowLossEntity == SystemVariable.DailyDepthPattern)
                {
                    flowLossMode = mResourceManager.GetString("strDailyDepthPattern");
                }
                else
                {
                    flowLossMode = mResourceManager.GetString("strDailyFlowPattern");
                }
            }
            
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strFlowLossMode"), flowLossMode), fontRegular, black, centerTextOffsetX_1, currentHeight, formatNear);
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strFlowPercentLoss"), par.FlowLossPercentageLoss), fontRegular, black, centerTextOffsetX_2, currentHeight, formatNear);
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strFlowsToAverage"), par.FlowsToAverage), fontRegular, black, centerTextOffsetX_3, currentHeight, formatNear);
            currentHeight += textOffset;

            // The user-controls resource string holds the combo-box list for wet recovery.
            // GetComboBoxPairsString returns the entry paired with the numeric setting, so a name
            // is printed instead of a number.
            string pairsString = mUserControlsResourceManager.GetString("strMLIWetRecovery");
            pairsString = GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.GetComboBoxPairsString(pairsString, (int)par.FlowLossWetRecovery);
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strWetRecovery"), pairsString), fontRegular, black, centerTextOffsetX_1, currentHeight, formatNear);

            // Holidays and the unidepth averaging count share the wet-recovery row in columns two
            // and three.
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strHolidaysEnabled"), par.Holidays), fontRegular, black, centerTextOffsetX_2, currentHeight, formatNear);

            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strUnidepthsToAverage"), par.UnidepthsToAverage), fontRegular, black, centerTextOffsetX_3, currentHeight, formatNear);
            currentHeight += textOffset;

            // This row holds the stored-average flag, the dual-data-rate mode (named through its
            // combo-box list) and the DDR threshold in feet.
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strStoreAverageUnidepth"), par.StoreAverageUnidepth), fontRegular, black, centerTextOffsetX_1, currentHeight, formatNear);

            pairsString = mUserControlsResourceManager.GetString("strMLIDualDataRate");
            pairsString = GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.GetComboBoxPairsString(pairsString, (int)par.DualDataRate);
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strDualDataRate"), pairsString), fontRegular, black, centerTextOffsetX_2, currentHeight, formatNear);


            // MLI dual data rate
            value = GetValueString(Units.Feet, mResourceManager.GetString("strDdrThreshold"), par.DDRThreshold);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_3, currentHeight, formatNear);
            currentHeight += textOffset;

            // The sampler block adds three rows and is skipped entirely when more than one
            // monitoring point is configured.
            if (mNumMonitoringPoints == 1)
            {
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strSamplerEnable"), par.SamplerEnable), fontRegular, black, centerTextOffsetX_1, currentHeight, formatNear);
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strSamplerPulseWidth"), par.SamplerPulseWidth), fontRegular, black, centerTextOffsetX_2, currentHeight, formatNear);

                pairsString = mUserControlsResourceManager.GetString("strMLI5kSamplerMode");
                pairsString = GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.GetComboBoxPairsString(pairsString, (int)par.SamplerMode);
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strSamplerMode"), pairsString), fontRegular, black, centerTextOffsetX_3, currentHeight, formatNear);
                currentHeight += textOffset;

                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strSamplesPerWakeup"), par.SamplesPerWakeup), fontRegular, black, centerTextOffsetX_1, currentHeight, formatNear);
                // Casting to SystemVariable makes string.Format print the enum member name instead
                // of its number.
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strSamplerTimedEntity"), (SystemVariable)par.SamplerEntity), fontRegular, black, centerTextOffsetX_2, currentHeight, formatNear);

                // The threshold unit follows the sampler entity. Rain24Hour and Rain8Hour use
                // inches, Velocity uses FPS, TimeStep uses minutes, and every other entity keeps
                // DepthFeetInches. For example, a Velocity entity formats both threshold and
                // return with Units.FPS.
                Units unit = Units.DepthFeetInches;
                switch (par.SamplerEntity)
                {
                    case SystemVariable.Rain24Hour:
                    case SystemVariable.Rain8Hour:
                        unit = Units.Inches;
                        break;
                    case SystemVariable.Velocity:
                        unit = Units.FPS;
                        break;
                    case SystemVariable.TimeStep:
                        unit = Units.Minutes;
                        break;
                }
                value = GetValueString(unit, mResourceManager.GetString("strSamplerTimedThreshold"), par.SamplerThreshold);
                ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_3, currentHeight, formatNear);
                currentHeight += textOffset;

                // The return value uses the same unit as the threshold and starts a new row in
                // column one.
                value = GetValueString(unit, mResourceManager.GetString("strSamplerTimedReturn"), par.SamplerReturn);
                ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_1, currentHeight, formatNear);

                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strSamplerFpType"), (SystemVariable)par.SamplerFPQuantityType), fontRegular, black, centerTextOffsetX_2, currentHeight, formatNear);
                float finalFpThreshold = par.SamplerFPQuantityThreshold / 1000000f; // scale the sampler fp threshold into liters
                // Worked example of the scaling above: a stored 2,500,000 becomes 2.5, which is
                // then formatted with Units.LPP.
                value = GetValueString(Units.LPP, mResourceManager.GetString("strSamplerFpThreshold"), finalFpThreshold);
                ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_3, currentHeight, formatNear);
                currentHeight += textOffset;
            }

            // This last row adds no textOffset because the box height is fixed. The velocity
            // scrubbing text is the literal Pre-Load when PreLoadPipeCurve is true and Self-Train
            // when it is false; these two strings do not come from the resources.
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strPressureCalibration"), par.PressureCalibration), fontRegular, black, centerTextOffsetX_1, currentHeight, formatNear);
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strVelocityScrubbing"), par.PreLoadPipeCurve ? "Pre-Load" : "Self-Train"), fontRegular, black, centerTextOffsetX_2, currentHeight, formatNear);
            
            // Moves past the body by the box height chosen at the top, not by the rows actually
            // drawn, so the next section starts right under this box.
            ev.Graphics.TranslateTransform(0, mliBorderHeight);
        }

        /// <summary>
        /// Draws the Ultrasonic parameters for either the first or second monitoring point. If no sensor is detected, the 
        /// values will be set to -1, which would be an invalid configuration parameter, so nothing will be printed.
        /// </summary>
        /// <param name="ev">PrintPageEventArgs for Printer Graphics</param>
        /// <param name="log">ActivateLog for Metadata</param>
        /// <param name="monitoringPoint">Which monitoring point to draw</param>
        private void DrawUltrasonicParameters(System.Drawing.Printing.PrintPageEventArgs ev, ActivateLog log, int monitoringPoint)
        {
            // Point 0 reads UltrasonicParameters, then Ultra5k, then UltraX6, taking the first
            // that is non-null. Any other monitoringPoint value reads the second-point properties
            // in the same order.
            DeviceParameters par = null;
            UltrasonicResults res = null;
            if (monitoringPoint == 0)
            {
                if (log.UltrasonicParameters != null)
                {
                    par = log.UltrasonicParameters;
                }
                else if (log.Ultra5k != null)
                {
                    par = log.Ultra5k;
                }
                else
                {
                    // If UltraX6 is also null, par stays null and nothing at all is drawn for this
                    // point.
                    par = log.UltraX6;
                }
                // The results come from their own property whichever parameter source was chosen,
                // so res may be null while par is set.
                res = log.UltrasonicResults;
            }
            else
            {
                if (log.UltrasonicParameters2 != null)
                {
                    par = log.UltrasonicParameters2;
                }
                else if (log.Ultra5k_2 != null)
                {
                    par = log.Ultra5k_2;
                }
                else
                {
                    par = log.UltraX6_2;
                }
                res = log.UltrasonicResults_2;
            }
            if (par != null)
            {
                // The typed overloads draw the header and body. A parameter object of none of
                // these three types gets no body here, while the monitoring-point header below is
                // still added.
                if (par is ComboUltrasonicParameters)
                {
                    DrawUltrasonicParameters(ev, (ComboUltrasonicParameters)par);
                }
                else if (par is ComboUpwardUltrasonicParameters)
                {
                    DrawUltrasonicParameters(ev, (ComboUpwardUltrasonicParameters)par);
                }
                else if (par is Ultrasonic5kParameters)
                {
                    DrawUltrasonicParameters(ev, (Ultrasonic5kParameters)par);
                }
                // Passes the full section height, header plus body. This is the same sum
                // GetDeviceBorderHeight returns for the ultrasonic slots.
                AddMonitoringPointToHeader(ev, monitoringPoint, parametersBorderHeight + headerBorderHeight);

                if (res != null)
                {
                    // Moves the origin back up by the body height so the results are written
                    // inside the parameter box just drawn. The translate after the results
                    // restores the origin and must stay paired with this one.
                    ev.Graphics.TranslateTransform(0, -parametersBorderHeight);
                    float currentHeight = headerTextOffsetY;
                    if (res is ComboUltrasonicResults)
                    {
                        // Results go on the fifth row, below four rows of parameters: y =
                        // headerTextOffsetY + 4 × textOffset.
                        currentHeight += textOffset * 4;
                        ev.Graphics.DrawString(mUnitsInformation.GetValueString(Units.Feet, mResourceManager.GetString("strDepth"), res.AverageDepth), fontRegular, black, centerTextOffsetX_1, currentHeight, formatNear);
                        // Depth is formatted through mUnitsInformation in feet, and temperature
                        // through GetTemperatureString. Both share the fifth row in columns one
                        // and two.
                        ev.Graphics.DrawString(GetTemperatureString(mResourceManager.GetString("strTemperature"), res.AverageTemperature), fontRegular, black, centerTextOffsetX_2, currentHeight, formatNear);
                    }
                    else if (res is ComboUpwardUltrasonicResults)
                    {
                        currentHeight += textOffset * 4;
                        // Upward sensors print AdjustedDepth, read through a cast, instead of
                        // AverageDepth.
                        ev.Graphics.DrawString(mUnitsInformation.GetValueString(Units.Feet, mResourceManager.GetString("strDepth"), ((ComboUpwardUltrasonicResults)res).AdjustedDepth), fontRegular, black, centerTextOffsetX_1, currentHeight, formatNear);
                        ev.Graphics.DrawString(GetTemperatureString(mResourceManager.GetString("strTemperature"), res.AverageTemperature), fontRegular, black, centerTextOffsetX_2, currentHeight, formatNear);
                    }

                    // Restores the origin so later sections are not drawn shifted up by the body
                    // height.
                    ev.Graphics.TranslateTransform(0, parametersBorderHeight);
                }
            }
            
        }

        /// <summary>
        /// Draws the border height for the various drawing. This is a static amount for all the parameters.
        /// </summary>
        /// <param name="dev">ActivateLogParameters for active log device parameters</param>
        /// <returns>float corresponding to the border height corresponding to the device</returns>
        private float GetDeviceBorderHeight(ActivateLogParameters dev)
        {
            // All seven main slots take the same header plus body height, whether or not the log
            // has data for them. Any other enum value returns 0, which DrawActivateMainDevices
            // treats as nothing to print.
            float height = 0;
            switch (dev)
            {
                case ActivateLogParameters.Ultrasonic1:
                case ActivateLogParameters.Velocity1:
                case ActivateLogParameters.Pressure1:
                case ActivateLogParameters.Rain1:
                case ActivateLogParameters.Ultrasonic2:
                case ActivateLogParameters.Velocity2:
                case ActivateLogParameters.Pressure2:  
                    height = headerBorderHeight + parametersBorderHeight;
                    break;
                default:
                    height = 0;
                    break;
            }

            return height;
        }

        /// <summary>
        /// Draws the border height for the various drawing. This is a static amount for all the parameters.
        /// </summary>
        /// <param name="dev">DeviceParameters for active log device parameters</param>
        /// <returns>float corresponding to the border height corresponding to the device</returns>
        private float GetDeviceBorderHeight(DeviceParameters dev)
        {
            // Types not listed in any branch return 0. Callers then mark the entry as printed
            // without drawing it, so a new DeviceParameters type must be added here as well as to
            // the drawing dispatch. The first matching branch wins, so the branch order decides
            // the height of any type that matches more than one check.
            float height = 0;
            // 2 lines worth of height are added to the devices with the most amount of parameters
            if (dev is Float6kParameters
                || dev is AnalogInputX6Parameters
                || dev is AnalogIn5kParameters
                || dev is AnalogOut5kParameters
                || dev is ComboDownwardVelocityParameters
                || dev is ComboPressureParameters
                || dev is ComboUltrasonicParameters
                || dev is ComboUpwardUltrasonicParameters
                || dev is ComboVelocityParameters
                || dev is ComboProfilerVelocityParameters
				|| dev is ModemSetupParameters
                || dev is Notification6kParameters
                || dev is DataDeliveryParameters
                || dev is EchoClockParameters
                || dev is EchoLongRangeDepthParameters)
            {
                // The largest standard body height, used for devices with the most parameter rows.
                height = headerBorderHeight + parametersBorderHeight;
            }
            // 1 line worth of height is added to the devices with the second most amount of parameters
            else if(dev is AnalogOutputX6Parameters
                || dev is LongRangeDepthParameters)
            {
                // parametersBorderHeight2 is the second-largest standard body height.
                height = headerBorderHeight + parametersBorderHeight2;
            }
            // .5 line worth of height is added to the devices with the second lowest amount of parameters
            else if(dev is EchoDataDeliveryParameters
                || dev is EchoAlarmParameters)
            {
                // parametersBorderHeight3 serves the smaller Echo delivery and alarm sections.
                height = headerBorderHeight + parametersBorderHeight3;
            }
            // no line worth of height is added to the devices with the least amount of parameters
            else if(dev is RssiParameters
                || dev is FlowX6Parameters
                || dev is FtpDiagnosticParameters
                || dev is ClockParameters)
            {
                // These short sections reuse rainParametersBorderHeight as their body height.
                height = headerBorderHeight + rainParametersBorderHeight;
            }
            // 1.5 extra lines worth of height is added to the MLI class because of many parameters
            else if(dev is AnalogParameters)
            {
                // AnalogParameters uses the taller MLI body height, mliParametersBorderHeight.
                height = headerBorderHeight + mliParametersBorderHeight;
            }
            // 2.5 extra lines worth of height is added to the MLI class because of many parameters
            else if(dev is NotificationParameters)
            {
                // NotificationParameters uses mliTIMParametersBorderHeight, described above as the
                // tallest of the MLI-sized boxes.
                height = headerBorderHeight + mliTIMParametersBorderHeight;
            }
            else if(dev is XIOParameters)
            {
                // XIO and Echo advanced sections each have a body height of their own.
                height = headerBorderHeight + xioParametersBorderHeight;
            }
            else if (dev is EchoAdvancedParameters)
            {
                height = headerBorderHeight + echoAdvancedParametersHeight;
            }
            return height;
        }

        /// <summary>
        /// Initializes the flags that track which devices of the activate log have been printed
        /// </summary>
        /// <param name="log">ActivateLog for Metadata</param>
        private void InitializePrintedDevices(ActivateLog log)
        {
            // One flag per ActivateLogParameters name, indexed by (int)currentParam in the main
            // loop. That indexing holds only while the enum values run consecutively from zero.
            mMainDevicesPrinted = new bool[Enum.GetNames(typeof(ActivateLogParameters)).Length];

            // Left null when the log has no DeviceParams, which makes DrawActivateSecondaryDevices
            // skip its phase. Otherwise the array length is fixed at the list's count now, so the
            // list must not grow before printing ends.
            mSecondaryDevicesPrinted = null;
            if (log.DeviceParams != null)
            {
                mSecondaryDevicesPrinted = new bool[log.DeviceParams.Count];
            }

            // Two flags for the MLI phase, read by DrawActivateMliDevices. All of these flags must
            // be built before the first page and kept across pages so later pages can resume.
            mMliDevicesPrinted = new bool[2];
        }

        /// <summary>
        /// Draws the device parameters
        /// </summary>
        /// <remarks>
        /// This method breaks up the SimpleLocationActivateLog into three categories: MAIN DEVICES, SECONDARY 
        /// DEVICES, and MLI DEVICES such that all the devices and DeviceParameters can be printed out. The order is:
        /// MAIN DEVICES
        ///     -> Flow/Ultrasonic 1
        ///     -> Velocity 1
        ///     -> Pressure 1
        ///     -> Rain 1
        ///     -> Flow/Ultrasonic 2
        ///     -> Velocity 2
        ///     -> Pressure 2
        /// SECONDARY DEVICES
        ///     -> Float 6k
        ///     -> Combo Velocity
        ///     -> Combo Pressure
        ///     -> Combo Upward Sonar
        ///     -> Combo Downward Sonar
        ///     -> Combo Velocity 2
        ///     -> Modem Setup
        /// TERTIARY DEVICES
        ///     -> RSSI
        ///     -> Notification 6k
        ///     -> Analog Input
        ///     -> Analog Output
        ///     -> Data Delivery
        ///     -> FTP Diagnostics
        ///     -> Clock
        ///     -> XIO
        ///     -> Notification
        /// MLI DEVICES
        ///     -> MLI
        ///     -> MLI5k
        /// </remarks>
        /// <param name="ev">PrintPageEventArgs for Printer Graphics</param>
        /// <param name="log">ActivateLog for Metadata</param>
        /// <param name="pageLeft">Pointer to the amount of space left on the current page</param>
        private void DrawActivateDeviceParameters(System.Drawing.Printing.PrintPageEventArgs ev, ActivateLog log, ref int currentPage, ref float pageLeft)
        {
            // Starts true. A phase sets it false and returns as soon as a section doesn't fit, and
            // the secondary phase checks it first, so it draws nothing on a page where the main
            // phase stopped.
            bool allPrinted = true;

            // The phase order fixes the print order: main slots, then the DeviceParams list, then
            // MLI devices.
            DrawActivateMainDevices(ev, log, ref pageLeft, ref allPrinted);

            DrawActivateSecondaryDevices(ev, log, ref pageLeft, ref allPrinted);

            DrawActivateMliDevices(ev, log, ref pageLeft, ref allPrinted);

            // Check to see if a new page is required
            if (!allPrinted)
            {
                // HasMorePages makes the print document raise another PrintPage. On that call the
                // printed flags and currentParam resume drawing at the first unprinted section.
                ev.HasMorePages = true;
            }
        }

        /// <summary>
        /// Draws the parameters for the main DeviceParameters
        /// </summary>
        /// <param name="ev">PrintPageEventArgs for Printer Graphics</param>
        /// <param name="log">ActivateLog for Metadata</param>
        /// <param name="pageLeft">Pointer to the amount of space left on the current page</param>
        /// <param name="allPrinted">Whether or not the page has been printed</param>
        private void DrawActivateMainDevices(System.Drawing.Printing.PrintPageEventArgs ev, ActivateLog log, ref float pageLeft, ref bool allPrinted)
        {
            // print out device parameters if there exists room, otherwise print out them on another page
            while (currentParam <= ActivateLogParameters.Pressure2)
            {
                // if device has not been printed
                if (!mMainDevicesPrinted[(int)currentParam])
                {
                    // see how much height is required
                    float borderHeight = GetDeviceBorderHeight(currentParam);

                    // if no parameters are found
                    if (borderHeight == 0)
                    {
                        // A slot with zero height is flagged so it is never considered again.
                        mMainDevicesPrinted[(int)currentParam] = true;
                    }
                        // check to see if there is enough space on the page to fit the device
                    else if (borderHeight < pageLeft)
                    {
                        // print out the device parameters
                        switch (currentParam)
                        {
                            // If none of the three ultrasonic sources exists, nothing is drawn and
                            // pageLeft is unchanged, but the slot is still flagged as printed
                            // after the switch.
                            case ActivateLogParameters.Ultrasonic1:
                                if (log.UltrasonicParameters != null || log.Ultra5k != null || log.UltraX6 != null)
                                {
                                    DrawUltrasonicParameters(ev, log, 0);
                                    // The page budget drops by the fixed section height, not by
                                    // any measured drawing height.
                                    pageLeft -= borderHeight;
                                }
                                break;
                            case ActivateLogParameters.Velocity1:
                                if (log.VelocityParameters != null || log.Velocity5k != null || log.VelocityX6 != null)
                                {
                                    DrawVelocityParameters(ev, log, 0);
                                    pageLeft -= borderHeight;
                                }
                                break;
                            case ActivateLogParameters.Pressure1:
                                // When no direct pressure source exists, the slot falls back to
                                // the first Pressure6kParameters in DeviceParams. The loop breaks
                                // after that entry, so only one 6k pressure section prints here.
                                if (log.PressureParameters != null || log.Pressure5k != null || log.PressureX6 != null)
                                {
                                    DrawPressureParameters(ev, log, 0);
                                    pageLeft -= borderHeight;
                                }
                                else if (log.DeviceParams != null)
                                {
                                    foreach (DeviceParameters dev in log.DeviceParams)
                                    {
                                        if (dev is Pressure6kParameters)
                                        {
                                            // The 6k entry's own monitoring point picks the
                                            // results: 0 uses PressureResults, and any other value
                                            // uses PressureResults_2.
                                            if (dev.MonitoringPoint == 0)
                                            {
                                                DrawPressureParameters(ev,
                                                    dev as Pressure6kParameters, log.PressureResults);

                                                pageLeft -= borderHeight;

                                            }
                                            else
                                            {
                                                DrawPressureParameters(ev,
                                                    dev as Pressure6kParameters, log.PressureResults_2);

                                                pageLeft -= borderHeight;

                                            }
                                            break;
                                        }
                                    }
                                }
                                break;
                            case ActivateLogParameters.Rain1:
                                if (log.RainParameters != null || log.Rain5k != null || log.RainX6 != null)
                                {
                                    DrawRainParameters(ev, log, 0);
                                    pageLeft -= borderHeight;
                                }
                                else if (log.DeviceParams != null)
                                {
                                    // get 6k rain parameters
                                    foreach (DeviceParameters dev in log.DeviceParams)
                                    {
                                        if (dev is Rain6kParameters)
                                        {
                                            DrawRainParameters(ev, dev as Rain6kParameters);

                                            pageLeft -= borderHeight;

                                            break;
                                        }
                                        else if (dev is EchoRainGaugeParameters)
                                        {
                                            DrawRainParameters(ev, dev as EchoRainGaugeParameters);

                                            pageLeft -= borderHeight;

                                            break;
                                        }
                                    }
                                }
                                break;
                            // The second-point slots pass index 1, so the drawing helpers read the
                            // _2 and 2 properties of the log.
                            case ActivateLogParameters.Ultrasonic2:
                                if (log.UltrasonicParameters2 != null || log.Ultra5k_2 != null || log.UltraX6_2 != null)
                                {
                                    DrawUltrasonicParameters(ev, log, 1);
                                    pageLeft -= borderHeight;
                                }
                                break;
                            case ActivateLogParameters.Velocity2:
                                if (log.VelocityParameters2 != null || log.Velocity5k_2 != null || log.VelocityX6_2 != null)
                                {
                                    DrawVelocityParameters(ev, log, 1);
                                    pageLeft -= borderHeight;
                                }
                                break;
                            case ActivateLogParameters.Pressure2:
                                if (log.PressureParameters2 != null || log.Pressure5k_2 != null || log.PressureX6_2 != null)
                                {
                                    DrawPressureParameters(ev, log, 1);
                                    pageLeft -= borderHeight;
                                }
                                break;
                        }
                        // Marked printed whether or not anything was drawn, so empty slots don't
                        // block later pages.
                        mMainDevicesPrinted[(int)currentParam] = true;
                    }
                    // if there is not enough room, go to the next page
                    else
                    {
                        // Reached when borderHeight is at least pageLeft, so an exact fit also
                        // waits; for example, 120 against 120 goes to the next page. Returning
                        // before currentParam advances makes the next page retry this slot first.
                        allPrinted = false;
                        return;
                    }
                }
                // currentParam is a field, so its position carries over to the next page. The loop
                // stops after Pressure2.
                currentParam++;
            }
        }

        /// <summary>
        /// Draws the parameters for the secondary DeviceParameters
        /// </summary>
        /// <param name="ev">PrintPageEventArgs for Printer Graphics</param>
        /// <param name="log">ActivateLog for Metadata</param>
        /// <param name="pageLeft">Pointer to the amount of space left on the current page</param>
        /// <param name="allPrinted">Whether or not the page has been printed</param>
        private void DrawActivateSecondaryDevices(System.Drawing.Printing.PrintPageEventArgs ev, ActivateLog log, ref float pageLeft, ref bool allPrinted)
        {
            // The phase runs only if the main phase finished on this page and the log has
            // DeviceParams.
            if (allPrinted && mSecondaryDevicesPrinted != null)
            {
                // Each page scans the list from the start, but flagged entries are skipped, so
                // drawing resumes at the first entry that didn't fit.
                for (int i = 0; i < log.DeviceParams.Count; ++i)
                {
                    // if not printed yet
                    if (!mSecondaryDevicesPrinted[i])
                    {
                        // see how much height is required
                        DeviceParameters dev = (DeviceParameters)log.DeviceParams[i];
                        // The required height comes from the type-based overload, so the list
                        // order, not the type, decides print order in this phase.
                        float minHeight = GetDeviceBorderHeight(dev);

                        // if no parameters are found
                        if (minHeight == 0)
                        {
                            // Types with zero height are flagged without drawing. These include
                            // Pressure6kParameters and Rain6kParameters, which the main phase may
                            // already have drawn, so they are not printed a second time here.
                            mSecondaryDevicesPrinted[i] = true;
                        }
                        // check to see if there is enough space on the page to fit the device
                        else if (minHeight < pageLeft)
                        {
                            // print out the device parameters
                            if (dev is Float6kParameters)
                            {
                                // The first matching type check wins. If one listed type derives
                                // from another, the earlier branch decides which overload draws
                                // it.
                                DrawFloatParameters(ev, dev as Float6kParameters);
                            }
                            else if (dev is ComboDownwardVelocityParameters)
                            {
                                DrawVelocityParameters(ev, dev as ComboDownwardVelocityParameters);
                            }
                            else if (dev is ComboPressureParameters)
                            {
                                DrawPressureParameters(ev, dev as ComboPressureParameters);
                            }
                            else if (dev is ComboUpwardUltrasonicParameters)
                            {
                                DrawUltrasonicParameters(ev, dev as ComboUpwardUltrasonicParameters);
                            }
                            else if (dev is ComboUltrasonicParameters)
                            {
                                DrawUltrasonicParameters(ev, dev as ComboUltrasonicParameters);
                            }
                            else if (dev is ComboProfilerVelocityParameters)
                            {
                                DrawVelocityParameters(ev, dev as ComboProfilerVelocityParameters);
                            }
                            else if (dev is ComboVelocityParameters)
                            {
                                DrawVelocityParameters(ev, dev as ComboVelocityParameters);
                            }
                            else if (dev is ModemSetupParameters)
                            {
                                DrawModemSetupParameters(ev, dev as ModemSetupParameters);
                            }
                            else if (dev is RssiParameters)
                            {
                                DrawRssiParameters(ev, dev as RssiParameters);
                            }
                            else if (dev is Notification6kParameters)
                            {
                                DrawNotificationParameters(ev, dev as Notification6kParameters);
                            }
                            else if (dev is AnalogIn5kParameters)
                            {
                                DrawAnalogInputParameters(ev, dev as AnalogIn5kParameters);
                            }
                            else if (dev is AnalogOut5kParameters)
                            {
                                DrawAnalogOutputParameters(ev, dev as AnalogOut5kParameters);
                            }
                            else if (dev is DataDeliveryParameters)
                            {
                                DrawDataDeliveryParameters(ev, dev as DataDeliveryParameters);
                            }
                            else if (dev is FlowX6Parameters)
                            {
                                DrawFlowX6Parameters(ev, dev as FlowX6Parameters);
                            }
                            else if (dev is FtpDiagnosticParameters)
                            {
                                DrawFtpDiagnosticParameters(ev, dev as FtpDiagnosticParameters);
                            }
                            else if (dev is AnalogParameters)
                            {
                                DrawAnalogParameters(ev, dev as AnalogParameters);
                            }
                            else if (dev is ClockParameters)
                            {
                                DrawClockParameters(ev, dev as ClockParameters);
                            }
                            else if (dev is XIOParameters)
                            {
                                DrawXIOParameters(ev, dev as XIOParameters);
                            }
                            else if(dev is NotificationParameters)
                            {
                                DrawNotificationParameters(ev, dev as NotificationParameters);
                            }
                            else if (dev is LongRangeDepthParameters)
                            {
                                DrawLongRangeDepthParameters(ev, dev as LongRangeDepthParameters);
                            }
                            else if (dev is EchoAdvancedParameters)
                            {
                                DrawEchoAdvancedParameters(ev, dev as EchoAdvancedParameters);
                            }
                            else if (dev is EchoAlarmParameters)
                            {
                                DrawEchoAlarmParameters(ev, dev as EchoAlarmParameters);
                            }
                            else if (dev is EchoDataDeliveryParameters)
                            {
                                DrawEchoDataDeliveryParameters(ev, dev as EchoDataDeliveryParameters);
                            }
                            else if (dev is EchoClockParameters)
                            {
                                DrawEchoClockParameters(ev, dev as EchoClockParameters);
                            }
                            else if (dev is EchoLongRangeDepthParameters)
                            {
                                DrawEchoLongRangeDepthParameters(ev, dev as EchoLongRangeDepthParameters);
                            }

                            // Labels the header with the entry's monitoring point, passing the
                            // full section height just drawn.
                            AddMonitoringPointToHeader(ev, dev.MonitoringPoint, minHeight);

                            mSecondaryDevicesPrinted[i] = true;

                            // As in the main phase, pageLeft shrinks by the fixed height, and the
                            // entry is flagged only after it is drawn.
                            pageLeft -= minHeight;
                        }
                        // if there is not enough room, go to the next page
                        else
                        {
                            // The entry stays unflagged, so the next page starts with it. The MLI
                            // phase then sees allPrinted false.
                            allPrinted = false;
                            return;
                        }
                    }
                }
            }
        }
	}
}
