/*
 * Edits one day's power saving schedule as a user control: a mode plus a start and end hour, shown
 * in a group box whose caption is the day name. The constructor builds the controls, then fills
 * the mode list and the two hour lists from label,value pair strings. Start and End are enabled
 * only for the span modes. UpdateUI applies that rule, and it runs when the mode list is loaded,
 * on each selection change, and from the Mode setter. Hour values run from 0 to 23 in both lists,
 * but each End value is one less than its label's hour, so it names the last hour covered.
 */
using System.ComponentModel;
using System.Windows.Forms;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public class PowerSavingDay : BaseControl
    {
        #region Construction, Initialization & Properties

        public PowerSavingDay()
        {
            InitializeComponent();
            LoadComboBoxes();
        }

        public string Day
        {
            get { return groupBoxDay.Text; }
            set { groupBoxDay.Text = value; }
        }

        public int Mode
        {
            get
            {
                // Returns 0 (Always On) when nothing is selected.
                int mode = 0;

                if (comboBoxMode.SelectedValue != null)
                    mode = (int) comboBoxMode.SelectedValue;

                return mode;
            }
            set
            {
                comboBoxMode.SelectedValue = value;
                // Called directly so the enabled state is refreshed even when setting the current
                // value raises no change event.
                UpdateUI();
            }
        }

        public int Start
        {
            get
            {
                // Defaults to 0 when nothing is selected, which is also the value of the 12AM
                // entry.
                int mode = 0;

                if (comboBoxStart.SelectedValue != null)
                    mode = (int) comboBoxStart.SelectedValue;

                return mode;
            }
            set { comboBoxStart.SelectedValue = value; }
        }

        public int End
        {
            get
            {
                // Defaults to 0 when nothing is selected, which is also the value of the 1AM end
                // entry.
                int mode = 0;

                if (comboBoxEnd.SelectedValue != null)
                    mode = (int) comboBoxEnd.SelectedValue;

                return mode;
            }
            set { comboBoxEnd.SelectedValue = value; }
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Auto-Generated

        private System.Windows.Forms.GroupBox groupBoxDay;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.ComboBox comboBoxStart;
        private System.Windows.Forms.ComboBox comboBoxEnd;
        private System.Windows.Forms.Label labelEnd;
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.groupBoxDay = new System.Windows.Forms.GroupBox();
            this.comboBoxEnd = new System.Windows.Forms.ComboBox();
            this.labelEnd = new System.Windows.Forms.Label();
            this.comboBoxStart = new System.Windows.Forms.ComboBox();
            this.labelStart = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.groupBoxDay.SuspendLayout();
            this.SuspendLayout();

            this.groupBoxDay.Controls.Add(this.comboBoxEnd);
            this.groupBoxDay.Controls.Add(this.labelEnd);
            this.groupBoxDay.Controls.Add(this.comboBoxStart);
            this.groupBoxDay.Controls.Add(this.labelStart);
            this.groupBoxDay.Controls.Add(this.comboBoxMode);
            this.groupBoxDay.Controls.Add(this.labelMode);
            this.groupBoxDay.Location = new System.Drawing.Point(8, 8);
            this.groupBoxDay.Name = "groupBoxDay";
            this.groupBoxDay.Size = new System.Drawing.Size(160, 120);
            this.groupBoxDay.TabIndex = 0;
            this.groupBoxDay.TabStop = false;
            this.groupBoxDay.Text = "Monday";
            this.comboBoxEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEnd.Location = new System.Drawing.Point(56, 88);
            this.comboBoxEnd.Name = "comboBoxEnd";
            this.comboBoxEnd.Size = new System.Drawing.Size(88, 21);
            this.comboBoxEnd.TabIndex = 5;
            this.labelEnd.Location = new System.Drawing.Point(8, 88);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(40, 16);
            this.labelEnd.TabIndex = 4;
            this.labelEnd.Text = "End";
            this.comboBoxStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStart.Location = new System.Drawing.Point(56, 56);
            this.comboBoxStart.Name = "comboBoxStart";
            this.comboBoxStart.Size = new System.Drawing.Size(88, 21);
            this.comboBoxStart.TabIndex = 3;
            this.labelStart.Location = new System.Drawing.Point(8, 56);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(40, 16);
            this.labelStart.TabIndex = 2;
            this.labelStart.Text = "Start";
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Location = new System.Drawing.Point(56, 24);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(88, 21);
            this.comboBoxMode.TabIndex = 1;
            this.labelMode.Location = new System.Drawing.Point(8, 24);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(40, 16);
            this.labelMode.TabIndex = 0;
            this.labelMode.Text = "Mode";
            this.Controls.Add(this.groupBoxDay);
            this.Name = "PowerSavingDay";
            this.Size = new System.Drawing.Size(176, 136);
            this.groupBoxDay.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #region UIItems

        private void LoadComboBoxes()
        {
            // Mode
            var modes = "Always On,0;Always Off,1;Span On,2;Span Off,3";
            ComboBoxHelper.LoadComboBoxPairs( comboBoxMode, modes );
            comboBoxMode.SelectedValueChanged += comboBoxMode_SelectedValueChanged;
            // Runs before the hour lists are filled; it only sets their Enabled flags, so the
            // order does no harm.
            UpdateUI();

            // Start and End
            string starts = null;
            // Both strings start as null; C# string concatenation treats null as empty, so the
            // first += yields just the new pair.
            string ends = null;
            
            // Loops 25 times (0 to 24). Start gets hours 0 to 23 from iterations 0 to 23, and End
            // gets them from iterations 1 to 24, so each list ends up with 24 entries.
            for (int i=0; i<25; i++)
            {
                if (i == 0)
                {
                    starts += "12AM,0;";
                }
                else if (i >= 1 && i <= 11)
                {
                    starts += string.Format( "{0}AM,{1};", i, i );
                    // End values are one less than the labelled hour, so 1AM is 0. A span from 9AM
                    // to 5PM is stored as Start 9, End 16, naming the last hour included.
                    ends += string.Format( "{0}AM,{1};", i, i-1 );
                }
                else if (i == 12)
                {
                    starts += "12PM,12;";
                    ends += "12PM,11;";
                }
                else if (i >= 13 && i <= 22)
                {
                    starts += string.Format( "{0}PM,{1};", (i-12), i );
                    ends += string.Format( "{0}PM,{1};", (i-12), i-1 );
                }
                else if (i == 23)
                {
                    // The last Start pair, written without a trailing ';'.
                    starts += "11PM,23";
                    ends += "11PM,22;";
                }
                else if (i == 24)
                {
                    // Midnight closes the day as End value 23, the final End pair, with no
                    // trailing ';'.
                    ends += "12AM,23";
                }
            }

            ComboBoxHelper.LoadComboBoxPairs( comboBoxStart, starts );
            ComboBoxHelper.LoadComboBoxPairs( comboBoxEnd, ends );
        }

        private void comboBoxMode_SelectedValueChanged( object sender, System.EventArgs e )
        {
            UpdateUI();
        }

        private void UpdateUI()
        {
            if (comboBoxMode.SelectedValue != null)
            {
                var mode = (int) comboBoxMode.SelectedValue;
                // Always On (0) and Always Off (1) ignore the hours, so both hour lists are
                // disabled; the span modes enable them. With no selection the enabled state is
                // left as it was.
                if (mode == 0 || mode == 1)
                {
                    comboBoxStart.Enabled = false;
                    comboBoxEnd.Enabled = false;
                }
                else
                {
                    comboBoxStart.Enabled = true;
                    comboBoxEnd.Enabled = true;
                }
            }
        }

        #endregion
    }
}
