/*
 * Form helpers that read configuration from the monitor and monitoring-point controls, turn
 * numeric series and model codes into monitor types and display names, and run connection actions
 * against the live monitor. Control reads go through Invoke when called off the UI thread, so
 * worker code can call them directly. The connection actions use the shared conn link,
 * unitsInformation and the user and application folders. Activation passes location, type, serial
 * number and link path from monConfig into an ActivateMonitor. Most actions catch every exception
 * and show only its message in a MessageBox.
 */
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.Procedures;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;
using Ionic.Zip;
using GARVOVAN.Profile.Utilities.Communications.Protocol.Sections;
using System.Collections;
using System.Reflection;
using System.Resources;
using Gigasoft.ProEssentials;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class FormConfiguration : Form
    {
        /// <summary>
        /// When called from a worker thread, Invoke blocks until the lambda has run on the
        /// control's thread, so the captured local already holds the series when it is returned;
        /// the integer is cast straight to MonitorType, and a value with no matching member still
        /// casts without error.
        /// </summary>
        private MonitorType GetMonitorType()
        {
            MonitorType monitorType = MonitorType.TritonPlus;

            if (this.monConfig.InvokeRequired)
            {
                this.monConfig.Invoke(new MethodInvoker(() => { monitorType = (MonitorType)monConfig.Series; }));
            }
            else
            {
                monitorType = (MonitorType)monConfig.Series;
            }
            return monitorType;
        }

        /// <summary>
        /// Any series other than TritonPlus or RainAlert keeps the TritonPlus default; for example
        /// series RainAlert with model Echo gives Echo, while series RainAlert with an unrecognised
        /// model gives RainAlertIII.
        /// </summary>
        private MonitorType GetMonitorType(int series, int model)
        {
            MonitorType monitorType = MonitorType.TritonPlus;

            switch (series)
            {
                case (int)MonitorSeries.TritonPlus:
                    monitorType = MonitorType.TritonPlus;
                    break;

                case (int)MonitorSeries.RainAlert:
                    switch (model)
                    {
                        // The default label shares this branch, so every RainAlert model except
                        // Echo maps to RainAlertIII.
                        case (int)MonitorModel.RainAlertIII:
                        default:
                            monitorType = MonitorType.RainAlertIII;
                            break;

                        case (int)MonitorModel.Echo:
                            monitorType = MonitorType.Echo;
                            break;
                    }

                    break;
            }

            return monitorType;
        }

        /// <summary>
        /// Unknown series give "UNKNOWN". Under RainAlert, every listed older model and any
        /// unlisted one collapse to "RainAlert III". Model TritonPlus gives "TRITON+" here, while
        /// GetMonitorType maps the same pair to RainAlertIII, so name and type can differ for that
        /// pair.
        /// </summary>
        private string GetMonitorName(int series, int model)
        {
            string monitorName = "UNKNOWN";

            switch (series)
            {
                case (int)MonitorSeries.TritonPlus:
                    monitorName = "TRITON+";
                    break;

                case (int)MonitorSeries.RainAlert:
                    switch (model)
                    {
                        case (int)MonitorModel.RainAlert:
                        case (int)MonitorModel.RainAlertIII:
                        case (int)MonitorModel.RainAlertII:
                        case (int)MonitorModel.Rogue:
                        case (int)MonitorModel.RainAlertPro:
                        default:
                            monitorName = "RainAlert III";
                            break;
                        case (int)MonitorModel.Echo:
                            monitorName = "ECHO";
                            break;
                        case (int)MonitorModel.TritonPlus:
                            monitorName = "TRITON+";
                            break;
                    }
                    break;
            }

            return monitorName;
        }

        /// <summary>
        /// Uses the same Invoke pattern as GetMonitorType, so the returned string is whatever the
        /// control holds at the moment of the call.
        /// </summary>
        private string GetLinkPath()
        {
            string linkPath = string.Empty;

            if (monConfig.InvokeRequired)
            {
                monConfig.Invoke(new MethodInvoker(() => { linkPath = monConfig.LinkPath; }));
            }
            else
            {
                linkPath = monConfig.LinkPath;
            }

            return linkPath;
        }

        /// <summary>
        /// Reads the control's current selection through the same marshalling; the result is passed
        /// on as-is with no null check here.
        /// </summary>
        private Location GetSelectedLocation()
        {
            Location location = null;

            if (monConfig.InvokeRequired)
            {
                monConfig.Invoke(new MethodInvoker(() => { location = monConfig.SelectedLocation; }));
            }
            else
            {
                location = monConfig.SelectedLocation;
            }

            return location;
        }

        /// <summary>
        /// Only monpt equal to 1 selects the first monitoring-point control; any other value,
        /// including 0 or 2, reads the second. The marshalled call goes through the form's Invoke
        /// rather than the control's.
        /// </summary>
        private InstallationSpecificType GetInstallationSpecificType(int monpt)
        {
            InstallationSpecificType siteType = InstallationSpecificType.CreekRiverStreamSite;

            if (monpt == 1)
            {
                if (monPtConfig1.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => { siteType = monPtConfig1.InstallationSpecificType; }));
                }
                else
                {
                    siteType = monPtConfig1.InstallationSpecificType;
                }
            }
            else
            {
                if (monPtConfig2.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => { siteType = monPtConfig2.InstallationSpecificType; }));
                }
                else
                {
                    siteType = monPtConfig2.InstallationSpecificType;
                }
            }

            return siteType;
        }
        #region Events

        #region Connection Events

        /// <summary>
        /// UpdateLocation runs before the location is read, so ActivateMonitor is built from the
        /// location as it stands after that call; any failure is reduced to its message text.
        /// </summary>
        private void GenerateActivationData()
        {
            try
            {
                UpdateLocation();
                ActivateMonitor activateMonitor = new ActivateMonitor(GetSelectedLocation(), unitsInformation,
                    this.userFolder);

                activateMonitor.OfflineActivationData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region Test Button Click

        private void buttonTest_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uploads the whole symbol table over conn.YappComm and writes each key and value pair to
        /// debug output in the list's sorted order. If conn is null, the resulting exception is
        /// caught and shown like any other.
        /// </summary>
        private void GetVariables()
        {
            try
            {
                string errorMessage = null;
                System.Collections.SortedList sortedList = conn.YappComm.UploadAllSymbols(UploadEventHandler, out errorMessage);

                for (int i = 0; i < sortedList.Count; i++)
                {
                    Debug.WriteLine(string.Format("{0}: {1}", sortedList.GetKey(i), sortedList.GetByIndex(i)));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The null-conditional check skips the reads when there is no connection. Both the single
        /// element and the full FOTA$ array are kept only in locals.
        /// </summary>
        private void CheckFota()
        {
            try
            {
                if (conn?.YappComm != null)
                {
                    string status = conn.YappComm.ReadStringArrayElement("FOTA$", 0);

                    string[] fotaInfo = conn.YappComm.UploadStringArrayValues("FOTA$", UploadEventHandler);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

#endregion

        /// <summary>
        /// With a live connection this activates against the existing monitor; without one it only
        /// updates the location.
        /// </summary>
        private void TestXml()
        {
            if (conn != null && conn.YappComm != null)
            {
                ActivateEchoWithExisting();
            }
            else
            {
                UpdateLocation();


            }
        }

        /// <summary>
        /// Only RainAlert III and Echo types pass the gate below; any other type returns after a
        /// message, before any dialog is shown.
        /// </summary>
        private void ActivateEchoWithExisting()
        {
            try
            {
                MonitorType monitorType = this.GetMonitorType();

                if (!(monitorType == MonitorType.RainAlertIII || monitorType == MonitorType.Echo))
                {
                    MessageBox.Show("Must be RainAlert III or Echo");
                    return;
                }

                // Cancelling the countdown dialog returns before the cursor changes or the monitor
                // is contacted.
                FormTimer formTimer = new FormTimer(resourceManager.GetString("strActivateCancel"),
                    resourceManager.GetString("strActivate"), 5);
                formTimer.StartPosition = FormStartPosition.CenterParent;

                if (formTimer.ShowDialog() == DialogResult.Cancel)
                {
                    this.SetStatus(resourceManager.GetString("strActivateCanceled"));
                    return;
                }

                // Unlike the helpers above, these reads access monConfig directly without
                // marshalling through Invoke.
                Location location = this.monConfig.SelectedLocation;

                Cursor.Current = Cursors.WaitCursor;

                // The link path is the GetConnect result and the control's LinkPath joined by a
                // colon; for example "A" and "B" give "A:B".
                string linkPath = string.Format("{0}:{1}", GetConnect(monConfig.Connect), monConfig.LinkPath);

                ActivateMonitor activateMonitor
                    = new ActivateMonitor(conn, location, monitorType, unitsInformation, applicationFolder,
                        userFolder, monConfig.SerialNumber, linkPath);

                // Handlers are attached before Activate so status messages, activation events and
                // monitor status raised during activation reach the form.
                activateMonitor.onStatusMessage += new StatusMessage(this.SetStatus);
                activateMonitor.onActivateEvent += new ActivateEventDelegate(this.ActivateEventHandler);
                activateMonitor.onMonitorStatus += new UpdateMonitorStatus(this.UpdateMonitorStatus);

                // Echo XML generation is switched off for this path before activation starts.
                activateMonitor.GenerateEchoXml = false;
                activateMonitor.Activate();

                // Result is read only after Activate returns. On failure, TerminationMessage is
                // inserted into the localized unsuccessful message.
                if (activateMonitor.Result == ActivateResult.Successful)
                {
                    this.SetStatus(resourceManager.GetString("strActivateSuccessful"));
                }
                else
                {
                    MessageBox.Show(string.Format(resourceManager.GetString("strActivateUnsuccessful"),
                        activateMonitor.TerminationMessage));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Restores the cursor after success, failure or an exception; it also runs after
                // the early returns, where it has no visible effect.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Always sends AuthenticationType.None with empty strings, whatever username and password
        /// are passed, and logs only the boolean result.
        /// </summary>
        private void SetAuthentication(string username, string password)
        {
            try
            {
                AuthenticationInfo authenticationInfo = new AuthenticationInfo(AuthenticationType.None, string.Empty, string.Empty);
                bool result = conn.YappComm.SetAuthenticationInfo(authenticationInfo);
                Debug.WriteLine(string.Format("SetAuth: {0}", result));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #endregion
    }
}
