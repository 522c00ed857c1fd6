/*
 * Adds helper routines to the configuration form for monitor activation, XML configuration output,
 * uploads over the open device link, the lookup dialog and export of binary data to CSV. They read
 * the form's controls (monPtConfig1, monPtConfig2, monConfig) and its shared fields: conn,
 * settings, unitsInformation, resourceManager and the folder paths. Most routines catch any
 * exception and show its message in a message box instead of passing it on, so a failure leaves a
 * null result or no effect. Routines that talk to the device need conn and its YappComm link;
 * CheckFota and TestXml check both for null first.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Collections;
using System.Text;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Procedures;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using GARVOVAN.Profile.Utilities.Logs;
using System.Security.Cryptography;
using GARVOVAN.FileIO;
using Ionic.Zip;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class FormConfiguration : Form
    {
        /// <summary>
        /// Reads the installation-specific type from the first monitoring point control when monpt
        /// is 1, and from the second for any other value. When called off the UI thread it reads
        /// through a synchronous Invoke, so the value is set before it is returned.
        /// </summary>
        private InstallationSpecificType GetInstallationSpecificType(int monpt)
        {
            // None is only a starting value; every branch below overwrites it.
            InstallationSpecificType type = InstallationSpecificType.None;
            if (monpt == 1) {
                if (monPtConfig1.InvokeRequired) {
                    this.Invoke((MethodInvoker)(() => { type = monPtConfig1.InstallationSpecificType; }));
                } else {
                    type = monPtConfig1.InstallationSpecificType;
                }
            } else {
                if (monPtConfig2.InvokeRequired) {
                    this.Invoke((MethodInvoker)(() => { type = monPtConfig2.InstallationSpecificType; }));
                } else {
                    type = monPtConfig2.InstallationSpecificType;
                }
            }
            return type;
        }

        /// <summary>
        /// Builds offline activation data for the selected location, using the units information
        /// and user folder.
        /// </summary>
        private void GenerateActivationData()
        {
            try
            {
                // UpdateLocation is called before GetSelectedLocation, so the location read
                // afterwards reflects that update.
                UpdateLocation();
                ActivateMonitor activation = new GARVOVAN.Profile.Utilities.Qstart.ActivateMonitor(GetSelectedLocation(), unitsInformation, userFolder);
                activation.OfflineActivationData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns the XML configuration for the selected location, written with the form's CSV
        /// settings. On any exception it shows the message and returns null, so callers must allow
        /// for a null result.
        /// </summary>
        private String GenerateXmlConfiguration()
        {
            String xml = null;
            try
            {
                XmlConfigurationHelper configuration = new XmlConfigurationHelper();
                // The delimiter setting is turned into a string here, while the decimal setting is
                // passed as it is.
                configuration.CsvDelimiter = settings.CsvDelimiter.ToString();
                configuration.CsvDecimal = settings.CsvDecimal;
                xml = configuration.GenerateXmlCode(GetSelectedLocation(), unitsInformation, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return xml;
        }

        /// <summary>
        /// The generated XML is not kept; only an error message, if any, is visible.
        /// </summary>
        private void buttonTest_Click(object sender, EventArgs e)
        {
            GenerateXmlConfiguration();
        }

        private void GetVariables()
        {
            try
            {
                String sError = null;
                // Uploads all symbols from the device, with progress reported through
                // UploadEventHandler and error text returned in sError.
                SortedList list = conn.YappComm.UploadAllSymbols(UploadEventHandler, out sError);
                for (Int32 i = 0; i < list.Count; i++) {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads element 0 of the FOTA$ string array and then uploads all values of that array. If
        /// there is no connection or YappComm link, it does nothing.
        /// </summary>
        private void CheckFota()
        {
            try
            {
                if (conn != null && conn.YappComm != null)
                {
                    conn.YappComm.ReadStringArrayElement(("FOTA$"), 0);
                    conn.YappComm.UploadStringArrayValues(("FOTA$"), UploadEventHandler);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// With an open device link, the connected monitor is activated; without one, the location
        /// is refreshed and the XML is generated offline.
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
                GenerateXmlConfiguration();
            }
        }

        /// <summary>
        /// Activates the connected monitor with its existing location settings. Only RainAlert III
        /// and Echo types are accepted, and cancelling the FormTimer dialog stops the activation
        /// with a status message.
        /// </summary>
        private void ActivateEchoWithExisting()
        {
            try
            {
                MonitorType type = GetMonitorType();
                if (type != MonitorType.RainAlertIII && type != MonitorType.Echo)
                {
                    MessageBox.Show("Must be RainAlert III or Echo");
                    return;
                }
                FormTimer timer = new FormTimer(resourceManager.GetString("strActivateCancel"), resourceManager.GetString("strActivate"), 5);
                timer.StartPosition = FormStartPosition.CenterParent;
                if (timer.ShowDialog() == DialogResult.Cancel) {
                    SetStatus(resourceManager.GetString("strActivateCanceled"));
                    return;
                }
                Location location = monConfig.SelectedLocation;
                // The finally block resets the cursor to default, whether activation succeeds,
                // fails or throws.
                Cursor.Current = Cursors.WaitCursor;

                // One threshold slot per monitoring point in use: 2 when the second point's type
                // is anything but None, otherwise 1. Both arrays are left at their default zero
                // values.
                Int32 count = monPtConfig2.InstallationSpecificType == InstallationSpecificType.None ? 1 : 2;
                Single[] aboveThresholds = new Single[count];
                Single[] belowThresholds = new Single[count];

                // The connection id joins the connect value and the link path with a colon; for
                // example, A and B give "A:B".
                String connectid = String.Format("{0}:{1}", GetConnect(monConfig.Connect), monConfig.LinkPath);
                ActivateMonitor single = new GARVOVAN.Profile.Utilities.Qstart.ActivateMonitor(conn, location, type, aboveThresholds, belowThresholds, unitsInformation, applicationFolder, userFolder, monConfig.SerialNumber, connectid);
                // Handlers are attached before Activate, so status messages, activation events and
                // monitor status raised during activation reach the form.
                single.onStatusMessage += new StatusMessage(SetStatus);
                single.onActivateEvent += new ActivateEventDelegate(ActivateEventHandler);
                single.onMonitorStatus += new UpdateMonitorStatus(UpdateMonitorStatus);
                single.GenerateEchoXml = false;
                single.Activate();
                // Activate runs to completion before Result is read. For any result other than
                // Successful, the termination message is inserted into the unsuccessful-activation
                // text.
                if (single.Result == ActivateResult.Successful)
                {
                    SetStatus(resourceManager.GetString("strActivateSuccessful"));
                }
                else
                {
                    MessageBox.Show(String.Format(resourceManager.GetString("strActivateUnsuccessful"), single.TerminationMessage));
                }   
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void TestCreateLifFromXml()
        {
            try
            {
                // Reads a monitor definition from a fixed XML file path and builds LIF information
                // from it.
                GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor m = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor.Read("C:\\adsdata\\new_rain.xml");
                GenerateLifInfoFromXml(m);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void TestLookup()
        {
            try
            {
                Location location = monConfig.SelectedLocation;
                // Opens the lookup dialog modally for the selected location with the CSV settings;
                // its maximum depth comes from the first monitoring point's pipe height.
                FormLookup formlookup = new GARVOVAN.Profile.Utilities.Qstart.FormLookup(location, 1, settings.CsvDelimiter, settings.CsvDecimal, unitsInformation);
                formlookup.MaximumDepth = monPtConfig1.PipeHeight;
                formlookup.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ToCSV()
        {
            try
            {
                Location location = monConfig.SelectedLocation;
                // Loads the logicals and units-map files from the application's sys folder,
                // processes a binary data file against the location's LIF file, and writes the
                // result as CSV to data.001 beside the LIF file.
                Logicals logicals = new Logicals(String.Format("{0}\\sys\\logicals.dat", applicationFolder));

                String sUnitsMapFile = String.Format("{0}\\sys\\units.txt", applicationFolder);
                UnitsMap unitsMap = new GARVOVAN.Profile.Utilities.DataProcess.UnitsMap(sUnitsMapFile);

                BinDat bindat = new BinDat("C:\\garvovan new\\flowaler\\6039\\bin.001");
                bindat.UnitsMap = unitsMap;

                GARVOVAN.FileIO.Lif lif = new LifClass();
                lif.Read(location.LifFile);

                GARVOVAN.Profile.Utilities.DataProcess.Decoration d = bindat.Process(lif, logicals);
                // The export uses a new UnitsInformation instance, not the form's unitsInformation
                // field.
                GARVOVAN.Profile.Utilities.DataProcess.Export.ToCSV(d, String.Format("{0}\\data.001", Path.GetDirectoryName(location.LifFile)), new UnitsInformation(), settings.CsvDelimiter, settings.CsvDecimal, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void SetAuthentication(String username, String password)
        {
            try
            {
                // Sets Yapp-type authentication with empty strings for both credential fields on
                // the connection's YappComm link.
                AuthenticationInfo authentic = new AuthenticationInfo(AuthenticationType.Yapp, String.Empty, String.Empty);
                conn.YappComm.SetAuthenticationInfo(authentic);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
