/*
 * The main window of the Qstart utility: Main runs it as the application's form, and Load shows a
 * splash screen, then loads resources, settings and tooltips. Each button handler hands off to one
 * method, such as Connect, CollectMonitor or UploadConfiguration. The Connect and Activate buttons
 * do more than one job, so their handlers pick an action by comparing the button's caption with
 * localized strings. This makes resourceManager a required dependency for those clicks. On
 * closing, CheckForSave decides whether to save settings and hang up, or to cancel the close.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.Text;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.DataProcess;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class FormConfiguration : Form
    {
        #region Native Methods
        /// <summary>
        /// Imports kernel32's GetShortPathName, which writes the short form of lpszLongPath into
        /// the StringBuilder; cchBuffer must give that builder's capacity.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern IntPtr GetShortPathName([MarshalAs(UnmanagedType.LPTStr)] string lpszLongPath,
            [MarshalAs(UnmanagedType.LPTStr)] StringBuilder lpszShortPath, uint cchBuffer);
        #endregion

        #region Class Level Variables

        private string applicationFolder;
        private string userFolder;
        private Settings settings = new Settings();
        /// <summary>
        /// Stays null until LoadResourceManager runs during Load, and the caption-based click
        /// handlers dereference it.
        /// </summary>
        private System.Resources.ResourceManager resourceManager;
        private Connection conn;

        private string lastLocation;
        private MonitorType lastMonType;
        private ArrayList seriesDevices = new ArrayList();
        private int totalBlocks;
        private int currentBlock;
        private Yapp yappCollect;
        private bool abort = false;
        byte[] connectBuffer;
        private int connectBytesReceived = 0;

        private UnitsInformation unitsInformation = new UnitsInformation();
        TritonDownloadType tritonDownloadType = TritonDownloadType.Config;
        EchoDownloadType echoDownloadType = EchoDownloadType.Config;
        MonitorConfiguration monConfig;

        /// <summary>
        /// Starts at the designer's width for toolStripStatus and is replaced with the laid-out
        /// width at the end of Load.
        /// </summary>
        int statusWidth = 405;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public FormConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Application entry point.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before the first window is created, so they precede
            // constructing the form.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormConfiguration());
        }
        
        #endregion

        #region Tools Menu Events

        private void buttonAdvanced_Click(object sender, EventArgs e)
        {
            AdvancedFunctions();
        }

        private void buttonUpgrade_Click(object sender, EventArgs e)
        {
            UpgradeFirmware();
        }

        #endregion

        #region Command Button Events

        private void buttonActivate_Click(object sender, EventArgs e)
        {
            // Case-insensitive match against the localized "Activate" caption; any other caption,
            // whatever it is, leads to deactivation.
            string actTxt = resourceManager.GetString("strActivate");
            if (String.Compare(buttonActivate.Text, actTxt, true) == 0)
                ActivateMonitor();
            else
                DeactivateMonitor();
        }

        private void buttonDefault_Click(object sender, EventArgs e)
        {
            // Reloads the default location in Default mode without calling CheckForSave, unlike
            // buttonNew_Click.
            LoadLocationInfo(monConfig.GetLocation(settings.DefaultLocation), LocationMode.Default);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Failures from UpdateLocation are shown to the user instead of escaping the click
            // handler.
            try
            {
                UpdateLocation();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region Object Events

        private void FormConfiguration_Load(object sender, System.EventArgs e)
        {
            // The deadline is fixed before loading starts, so loading time counts toward the two
            // seconds; if loading takes 0.5 s, the wait loop spins about 1.5 s more.
            DateTime splashEndTime = DateTime.Now.AddSeconds(2);
            FormSplash splash = new FormSplash();
            splash.Show();
			// Must come before SetStatus, which looks up "strDisconnected" through
			// resourceManager.
			LoadResourceManager();
            buttonConnect.BackColor = Color.Red;
            SetStatus(resourceManager.GetString("strDisconnected"));
			LoadSettings();
			LoadToolTips();

            // wait while splash screen is still running
            while (DateTime.Now < splashEndTime)
            {
                
            }
            splash.Close();
            // Read after loading so it picks up the status label's current width.
            statusWidth = toolStripStatus.Width;
        }

        private void FormConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // When CheckForSave returns false, e.Cancel keeps the form open. If an exception
                // occurs, a message is shown, and because Cancel was never set the form still
                // closes.
                if (CheckForSave())
                {
                    SaveSettings();
                    Hangup();
                }
                else
                    e.Cancel = true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region Command Link Events

        private void buttonArchive_Click(object sender, EventArgs e)
        {
            Archive();
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            string btnText = buttonConnect.Text;

            // The caption selects connect, hang up or abort; a caption matching none of the three
            // strings does nothing. Initial status is read only when Connect returns true.
            if (String.Compare(btnText, resourceManager.GetString("strConnect"), true) == 0)
            {
                if (Connect())
                    RetrieveInitialStatus();
            }
            else if (String.Compare(btnText, resourceManager.GetString("strHangup"), true) == 0)
            {
                Hangup();
            }
            else if (String.Compare(btnText, resourceManager.GetString("strAbort"), true) == 0)
            {
                Abort();
            }
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            DisplaySettings();
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
            UploadConfiguration();
        }

        private void buttonCollect_Click(object sender, EventArgs e)
        {
            CollectMonitor();
        }

        private void buttonSetDefault_Click(object sender, EventArgs e)
        {
            SetDefaultLocation();
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // Unsaved changes are checked first; the default location is then loaded in New mode.
            if (CheckForSave())
            {
                LoadLocationInfo(monConfig.GetLocation(settings.DefaultLocation), LocationMode.New);
            }
        }

        private void buttonStatus_Click(object sender, EventArgs e)
        {
            RetrieveStatus();
        }

        private void buttonLogs_Click(object sender, EventArgs e)
        {
            DisplayLogs();
        }

        private void buttonData_Click(object sender, EventArgs e)
        {
            DisplayHistoricalData();
        }

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			ShowHelp();
		}		

        #endregion

        #region Utility Methods

        /// <summary>
        /// Load the saved locations from the data path into the monitor configuration control
        /// </summary>
        private void LoadLocations()
        {
            try
            {
                // The list is filled by the two-argument overload before being assigned, so if
                // loading throws, monConfig.Locations keeps its previous value.
                ArrayList locations = new ArrayList();

                LoadLocations(locations, settings.DataPath);
                monConfig.Locations = locations;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
    }
}
