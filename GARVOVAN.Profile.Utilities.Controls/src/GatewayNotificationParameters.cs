/*
 * Builds a user control whose only child is a preset alarm-parameters panel placed at the origin.
 * The panel is created once in the constructor and exposed read-only, so callers adjust it rather
 * than replace it.
 */
namespace GARVOVAN.Profile.Utilities.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    /// <summary>
    /// Hosts one AlarmParameters2 filling the panel, preset to three disabled recipients,
    /// notification, check-in and diagnostics off, and a serial connection.
    /// </summary>
    public class GatewayNotificationParameters : BaseControl
    {
        private AlarmParameters2 alarmParameters;
        private IContainer components = null;
        
        public GatewayNotificationParameters()
        {
            this.InitializeComponent();
        }
        
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Runs after this control's own cleanup, so the base class releases its resources
            // last.
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Read-only; callers configure the hosted panel through this instance rather than
        /// replacing it.
        /// </summary>
        public AlarmParameters2 AlarmParameters
        {
            get { return this.alarmParameters; }
        }
        
        /// <summary>
        /// Layout stays suspended while the child is configured and added, then resumes without
        /// forcing an immediate layout pass. The Factors and Titles arrays each hold 42 entries.
        /// </summary>
        private void InitializeComponent()
        {
            AlarmRecipient alarmRecipient1 = new AlarmRecipient();
            AlarmRecipient alarmRecipient2 = new AlarmRecipient();
            AlarmRecipient alarmRecipient3 = new AlarmRecipient();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.alarmParameters = new GARVOVAN.Profile.Utilities.Controls.AlarmParameters2();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // alarmParameters
            alarmRecipient1.Recipient = null;
            alarmRecipient1.Type = GARVOVAN.Profile.Utilities.Core.NotificationType.Disabled;
            alarmRecipient2.Recipient = null;
            alarmRecipient2.Type = GARVOVAN.Profile.Utilities.Core.NotificationType.Disabled;
            alarmRecipient3.Recipient = null;
            alarmRecipient3.Type = GARVOVAN.Profile.Utilities.Core.NotificationType.Disabled;
            this.alarmParameters.AlarmRecipients = new AlarmRecipient[] {
                alarmRecipient1,
                alarmRecipient2,
                alarmRecipient3};
            this.alarmParameters.CheckInEnable = false;
            this.alarmParameters.CheckInHour = 0;
            this.alarmParameters.ConnectionType = GARVOVAN.Profile.Utilities.Core.ConnectionType.Serial;
            this.alarmParameters.DiagnosticsEnable = false;
            this.alarmParameters.IntelliServeRecipient = "";
            this.alarmParameters.Location = new System.Drawing.Point(0, 0);
            this.alarmParameters.Name = "alarmParameters";
            this.alarmParameters.NotificationEnable = false;
            this.alarmParameters.Port = 0;
            this.alarmParameters.Retries = 0;
            this.alarmParameters.Size = new System.Drawing.Size(287, 232);
            this.alarmParameters.TabIndex = 0;
            unitsInformation.Factors = new float[] {
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1000000F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                9800F,
                1F,
                1F,
                0F,
                0F,
                0F,
                1F,
                1F,
                1000000F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F,
                1F};
            unitsInformation.Titles = new string[] {
                "in",
                "ft",
                "in/h",
                "sqft",
                "NA",
                "NA",
                "gal",
                "MG",
                "NA",
                "fps",
                "NA",
                "NA",
                "MGD",
                "gpm",
                "mg",
                "sec",
                "NA",
                "NA",
                "F",
                "cnt",
                "NA",
                "NA",
                "NA",
                "NA",
                "TG",
                "in/m",
                "mm/V",
                "V",
                "",
                "gpd",
                "in",
                "PSI",
                "in",
                "",
                "#",
                "",
                "MGD",
                "in",
                "%",
                "dB",
                "µV",
                "#"};
            this.alarmParameters.UnitsInformation = unitsInformation;
            // GatewayNotificationParameters
            this.Controls.Add(this.alarmParameters);
            this.Name = "GatewayNotificationParameters";
            this.Size = new System.Drawing.Size(287, 234);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
