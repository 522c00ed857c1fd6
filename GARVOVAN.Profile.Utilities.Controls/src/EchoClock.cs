/*
 * A WinForms user control for editing clock settings: it lists the system time zones, shows the
 * daylight saving rule in force today for the chosen zone, and exposes the zone ID and two
 * checkbox states as properties. The constructor builds the designer controls, fills the combo box
 * from TimeZoneInfo, then adds the "Sync Time" checkbox in code. Each time the selection changes,
 * the rule list is rebuilt and the Enable box is reset from the zone's own data. Setting TimeZone
 * can therefore overwrite EnableDST, so callers should set EnableDST after TimeZone.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Controls
{
    /// <summary>
    /// Edit clock settings
    /// </summary>
    public class EchoClock : BaseControl
    {
        private IContainer components = null;
        private GroupBox groupBoxTimeZone;
        private ComboBox comboBoxTimeZone;
        private GroupBox groupBoxDST;
        private ListBox listBoxRule;
        private CheckBox checkBoxEnable;
        /// <summary>
        /// Created here rather than in InitializeComponent, so it already exists when the
        /// constructor sizes and places it.
        /// </summary>
        private CheckBox checkBoxSyncTime = new CheckBox();

        /// <summary>
        /// Constructor
        /// </summary>
        public EchoClock()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because loading uses the combo box, the rule list
            // and the Enable box.
            LoadTimeZones();
            this.checkBoxSyncTime.AutoSize = true;
            this.checkBoxSyncTime.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            // Placed 40 pixels to the right of the Enable box on the same row. If the Enable box
            // keeps its designer left of 6 and width of 59, its Right is 65, which puts this box
            // at x = 105 and y = 19.
            this.checkBoxSyncTime.Location = new System.Drawing.Point(this.checkBoxEnable.Right + 40, this.checkBoxEnable.Top);
            this.checkBoxSyncTime.Text = "Sync Time";
            this.groupBoxDST.Controls.Add(this.checkBoxSyncTime);
        }

        /// <summary>
        /// Get or set whether the monitor synchronises its clock
        /// </summary>
        public bool EnableSyncTime
        {
            get { return checkBoxSyncTime.Checked; }
            set { checkBoxSyncTime.Checked = value; }
        }

        /// <summary>
        /// Get or set the time zone setting
        /// </summary>
        public string TimeZone
        {
            // Returns an empty string when nothing is selected, for example when loading the zones
            // failed.
            get
            {
                string ret = string.Empty;
                if (comboBoxTimeZone.SelectedItem != null)
                {
                    ret = ((TimeZoneInfo)comboBoxTimeZone.SelectedItem).Id;
                }
                return ret;
            }
            set
            {
                // With an empty list the setter does nothing. Otherwise it tries, in order, an
                // exact match on the given ID, then the local zone's ID, then the first item.
                if (comboBoxTimeZone.Items.Count > 0)
                {
                    int index = -1;
                    for (int i = 0; i < comboBoxTimeZone.Items.Count; i++)
                    {
                        // The false argument makes the match case-sensitive, so "utc" does not
                        // select "UTC". A null value matches nothing, so the local-zone fallback
                        // applies.
                        if (string.Compare(((TimeZoneInfo)comboBoxTimeZone.Items[i]).Id, value, false) == 0)
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        TimeZoneInfo tz = TimeZoneInfo.Local;
                        for (int i = 0; i < comboBoxTimeZone.Items.Count; i++)
                        {
                            if (string.Compare(((TimeZoneInfo)comboBoxTimeZone.Items[i]).Id, tz.Id, false) == 0)
                            {
                                index = i;
                                break;
                            }
                        }
                    }
                    if (index == -1)
                    {
                        index = 0;
                    }
                    // When this changes the selection, SelectedIndexChanged runs. That rebuilds
                    // the rule list and resets the Enable box.
                    comboBoxTimeZone.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Get or set the Daylight Saving Time enable status
        /// </summary>
        public bool EnableDST
        {
            get
            {
                return checkBoxEnable.Checked;
            }
            set
            {
                checkBoxEnable.Checked = value;
            }
        }

        /// <summary>
        /// Binds the combo box to the system zone list and fills the rule view for the starting
        /// selection. Any exception is caught and ignored, which can leave the list empty.
        /// </summary>
        private void LoadTimeZones()
        {
            try
            {
                // The data source is cleared first, because Items cannot be cleared while a data
                // source is bound.
                comboBoxTimeZone.DataSource = null;
                comboBoxTimeZone.Items.Clear();

                ReadOnlyCollection<TimeZoneInfo> tzList = TimeZoneInfo.GetSystemTimeZones();

                comboBoxTimeZone.DataSource = tzList;
                comboBoxTimeZone.DisplayMember = "DisplayName";

                comboBoxTimeZone.SelectedIndexChanged += comboBoxTimeZone_SelectedIndexChanged;
                // Called directly to fill the rule view for whatever the binding selected. The
                // handler ignores both arguments, so nulls are passed.
                comboBoxTimeZone_SelectedIndexChanged(null, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the rule list, then shows the details of the zone's current adjustment rule, if
        /// it has one.
        /// </summary>
        private void comboBoxTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBoxRule.Items.Clear();
            if (comboBoxTimeZone.SelectedItem != null)
            {
                DateTime now = DateTime.Now;
                TimeZoneInfo tz = (TimeZoneInfo)comboBoxTimeZone.SelectedItem;
                // Overwrites any earlier EnableDST value with whether the zone observes daylight
                // saving at all.
                checkBoxEnable.Checked = tz.SupportsDaylightSavingTime;
                if (tz.SupportsDaylightSavingTime)
                {
                    TimeZoneInfo.AdjustmentRule rule = null;
                    foreach (TimeZoneInfo.AdjustmentRule r in tz.GetAdjustmentRules())
                    {
                        // Keeps a rule only if today's local time lies strictly inside its date
                        // range. If several rules qualify, the last one in the array wins.
                        if ((r.DateStart < now) && (r.DateEnd > now))
                        {
                            rule = r;
                        }
                    }
                    if (rule != null)
                    {
                        TimeZoneInfo.TransitionTime start = rule.DaylightTransitionStart;
                        TimeZoneInfo.TransitionTime end = rule.DaylightTransitionEnd;

                        // Each field goes on its own line, and the transition times are split into
                        // hour, minute and second.
                        listBoxRule.Items.Add(string.Format("Delta: {0}", rule.DaylightDelta));
                        listBoxRule.Items.Add(string.Format("Start: {0}", rule.DateStart));
                        listBoxRule.Items.Add(string.Format("End: {0}", rule.DateEnd));
                        listBoxRule.Items.Add(string.Format("Transition Start Month: {0}", start.Month));
                        listBoxRule.Items.Add(string.Format("Transition Start Week: {0}", start.Week));
                        listBoxRule.Items.Add(string.Format("Transition Start Day: {0}", start.Day));
                        listBoxRule.Items.Add(string.Format("Transition Start Hour: {0}", start.TimeOfDay.Hour));
                        listBoxRule.Items.Add(string.Format("Transition Start Minute: {0}", start.TimeOfDay.Minute));
                        listBoxRule.Items.Add(string.Format("Transition Start Second: {0}", start.TimeOfDay.Second));
                        listBoxRule.Items.Add(string.Format("Transition End Month: {0}", end.Month));
                        listBoxRule.Items.Add(string.Format("Transition End Week: {0}", end.Week));
                        listBoxRule.Items.Add(string.Format("Transition End Day: {0}", end.Day));
                        listBoxRule.Items.Add(string.Format("Transition End Hour: {0}", end.TimeOfDay.Hour));
                        listBoxRule.Items.Add(string.Format("Transition End Minute: {0}", end.TimeOfDay.Minute));
                        listBoxRule.Items.Add(string.Format("Transition End Second: {0}", end.TimeOfDay.Second));
                    }
                    else
                    {
                        // The zone observes daylight saving in some years but has no rule covering
                        // today, so the box is cleared and the list stays empty.
                        checkBoxEnable.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before letting the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxTimeZone = new System.Windows.Forms.GroupBox();
            this.comboBoxTimeZone = new System.Windows.Forms.ComboBox();
            this.groupBoxDST = new System.Windows.Forms.GroupBox();
            this.listBoxRule = new System.Windows.Forms.ListBox();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxTimeZone.SuspendLayout();
            this.groupBoxDST.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTimeZone
            // 
            this.groupBoxTimeZone.Controls.Add(this.comboBoxTimeZone);
            this.groupBoxTimeZone.Location = new System.Drawing.Point(8, 10);
            this.groupBoxTimeZone.Name = "groupBoxTimeZone";
            this.groupBoxTimeZone.Size = new System.Drawing.Size(371, 49);
            this.groupBoxTimeZone.TabIndex = 0;
            this.groupBoxTimeZone.TabStop = false;
            this.groupBoxTimeZone.Text = "Time Zone";
            // 
            // comboBoxTimeZone
            // 
            this.comboBoxTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeZone.FormattingEnabled = true;
            this.comboBoxTimeZone.Location = new System.Drawing.Point(6, 19);
            this.comboBoxTimeZone.Name = "comboBoxTimeZone";
            this.comboBoxTimeZone.Size = new System.Drawing.Size(348, 21);
            this.comboBoxTimeZone.TabIndex = 0;
            // 
            // groupBoxDST
            // 
            this.groupBoxDST.Controls.Add(this.listBoxRule);
            this.groupBoxDST.Controls.Add(this.checkBoxEnable);
            this.groupBoxDST.Location = new System.Drawing.Point(8, 65);
            this.groupBoxDST.Name = "groupBoxDST";
            this.groupBoxDST.Size = new System.Drawing.Size(371, 287);
            this.groupBoxDST.TabIndex = 1;
            this.groupBoxDST.TabStop = false;
            this.groupBoxDST.Text = "Daylight Saving Rule";
            // 
            // listBoxRule
            // 
            this.listBoxRule.FormattingEnabled = true;
            this.listBoxRule.Location = new System.Drawing.Point(6, 42);
            this.listBoxRule.Name = "listBoxRule";
            this.listBoxRule.Size = new System.Drawing.Size(348, 238);
            this.listBoxRule.TabIndex = 1;
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxEnable.Location = new System.Drawing.Point(6, 19);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(59, 17);
            this.checkBoxEnable.TabIndex = 0;
            this.checkBoxEnable.Text = "Enable";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            // 
            // EchoClock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxDST);
            this.Controls.Add(this.groupBoxTimeZone);
            this.Name = "EchoClock";
            this.Size = new System.Drawing.Size(387, 355);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxTimeZone.ResumeLayout(false);
            this.groupBoxDST.ResumeLayout(false);
            this.groupBoxDST.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
