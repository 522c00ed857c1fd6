/*
 * A Windows Forms user control that pairs a tab strip with a "Device Parameters" group holding a
 * channel drop-down and two unit-converting numeric fields: an editable physical offset and a
 * read-only pipe height. Its public properties read and write those child controls directly, with
 * no copies kept. Switching tabs raises selectedComboComponentChanged with the new tab's caption.
 * Setting units information on the base class hands one shared object to both numeric fields,
 * replacing the tables the designer built for them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// BaseComboSensor description.
	/// </summary>
	public class BaseComboSensor : BaseControl
	{

		protected System.Windows.Forms.TabControl tabControl;
		protected System.Windows.Forms.GroupBox groupBoxParams;
		protected System.Windows.Forms.Label labelPhysicalOffset;
		protected UnitsItem unitsItemPhysicalOffset;
		protected System.Windows.Forms.Label labelPipeHeight;
		protected UnitsItem unitsItemPipeHeight;
		protected System.Windows.Forms.Label labelChannel;
		protected System.Windows.Forms.ComboBox comboBoxChannel;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The selected combo component changed event.
		/// </summary>
		public event SelectedComboComponentChanged selectedComboComponentChanged;

		/// <summary>
		/// Initializes a new instance of the BaseComboSensor class.
		/// </summary>
		public BaseComboSensor()
		{
			// This must run first because comboBoxChannel is created here, and the next step fills
			// it.
			InitializeComponent();

			// The helper turns this text into the combo's items. The Channel getter casts
			// SelectedValue to int, so the values it produces must be ints.
			string channelPairs = "1,1;2,2";
			Core.ComboBoxHelper.LoadComboBoxPairs( comboBoxChannel, channelPairs );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose. The base call runs in
			// both cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Gets or sets the physical offset.
		/// </summary>
        public float PhysicalOffset
        {
			get{ return unitsItemPhysicalOffset.Value; }
			set{ unitsItemPhysicalOffset.Value = value; }
		}

		/// <summary>
		/// Gets or sets the height of the pipe.
		/// </summary>
		public float PipeHeight
        {
			get { return unitsItemPipeHeight.Value; }
			set{ unitsItemPipeHeight.Value = value; }
		}

		/// <summary>
		/// Gets or sets the selected channel.
		/// </summary>
		public int Channel
        {
			get 
			{
                // Falls back to channel 1 when nothing is selected, for example before items
                // exist.
                int channel = 1;

                if ( comboBoxChannel.SelectedValue != null )
                    channel = ( int ) comboBoxChannel.SelectedValue;

                return channel;
			}

			set { comboBoxChannel.SelectedValue = value; }
        }

		/// <summary>
		/// Gets the selected component.
		/// </summary>
		/// <returns>The selected tab name.</returns>
		public string SelectedComponent
        {
			// This is the caption of the current tab, the same text that
			// tabControl_SelectedIndexChanged sends to subscribers.
			get{ return tabControl.SelectedTab.Text; }
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
				GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformationPipeHeight = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
				GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformationPhysicalOffset = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
				this.tabControl = new System.Windows.Forms.TabControl();
				this.groupBoxParams = new System.Windows.Forms.GroupBox();
				this.comboBoxChannel = new System.Windows.Forms.ComboBox();
				this.labelChannel = new System.Windows.Forms.Label();
				this.labelPipeHeight = new System.Windows.Forms.Label();
				this.unitsItemPipeHeight = new UnitsItem();
				this.unitsItemPhysicalOffset = new UnitsItem();
				this.labelPhysicalOffset = new System.Windows.Forms.Label();
				((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
				this.groupBoxParams.SuspendLayout();
				this.SuspendLayout();
				// 
				// tabControl
				// 
				this.tabControl.Location = new System.Drawing.Point(8, 8);
				this.tabControl.Name = "tabControl";
				this.tabControl.SelectedIndex = 0;
				this.tabControl.Size = new System.Drawing.Size(360, 448);
				this.tabControl.TabIndex = 0;
				this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
				// 
				// groupBoxParams
				// 
				this.groupBoxParams.Controls.Add(this.comboBoxChannel);
				this.groupBoxParams.Controls.Add(this.labelChannel);
				this.groupBoxParams.Controls.Add(this.labelPipeHeight);
				this.groupBoxParams.Controls.Add(this.unitsItemPipeHeight);
				this.groupBoxParams.Controls.Add(this.unitsItemPhysicalOffset);
				this.groupBoxParams.Controls.Add(this.labelPhysicalOffset);
				this.groupBoxParams.Location = new System.Drawing.Point(8, 464);
				this.groupBoxParams.Name = "groupBoxParams";
				this.groupBoxParams.Size = new System.Drawing.Size(360, 88);
				this.groupBoxParams.TabIndex = 1;
				this.groupBoxParams.TabStop = false;
				this.groupBoxParams.Text = "Device Parameters";
				// 
				// comboBoxChannel
				// 
				this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.comboBoxChannel.Location = new System.Drawing.Point(96,56);
				this.comboBoxChannel.Name = "comboBoxChannel";
				this.comboBoxChannel.Size = new System.Drawing.Size(56, 21);
				this.comboBoxChannel.TabIndex = 29;
				// 
				// labelChannel
				// 
				this.labelChannel.Location = new System.Drawing.Point(8, 56);
				this.labelChannel.Name = "labelChannel";
				this.labelChannel.Size = new System.Drawing.Size(48, 16);
				this.labelChannel.TabIndex = 28;
				this.labelChannel.Text = "Channel";
				// 
				// labelPipeHeight
				// 
				this.labelPipeHeight.Location = new System.Drawing.Point(192, 24);
				this.labelPipeHeight.Name = "labelPipeHeight";
				this.labelPipeHeight.Size = new System.Drawing.Size(72, 16);
				this.labelPipeHeight.TabIndex = 27;
				this.labelPipeHeight.Text = "Pipe Height";
				// 
				// unitsItemPipeHeight
				// 
				this.unitsItemPipeHeight.ConvertUnits = true;
				this.unitsItemPipeHeight.ConvertZero = true;
				this.unitsItemPipeHeight.DecimalDigits = 2;
				this.unitsItemPipeHeight.Location = new System.Drawing.Point(256, 16);
				this.unitsItemPipeHeight.LockDecimalDigits = false;
				this.unitsItemPipeHeight.Maximum = 100000F;
				this.unitsItemPipeHeight.Minimum = -100000F;
				this.unitsItemPipeHeight.Name = "unitsItemPipeHeight";
				this.unitsItemPipeHeight.ReadOnly = true;
				this.unitsItemPipeHeight.Size = new System.Drawing.Size(96, 32);
				this.unitsItemPipeHeight.TabIndex = 26;
				unitsInformationPipeHeight.Factors = new float[] {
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
																1F,
																1F};
				unitsInformationPipeHeight.Titles = new string[] {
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
																"#",
																""};
				this.unitsItemPipeHeight.UnitsInformation = unitsInformationPipeHeight;
				this.unitsItemPipeHeight.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.English;
				this.unitsItemPipeHeight.Value = 0F;
				// 
				// unitsItemPhysicalOffset
				// 
				this.unitsItemPhysicalOffset.ConvertUnits = true;
				this.unitsItemPhysicalOffset.ConvertZero = true;
				this.unitsItemPhysicalOffset.DecimalDigits = 2;
				this.unitsItemPhysicalOffset.Location = new System.Drawing.Point(88, 16);
				this.unitsItemPhysicalOffset.LockDecimalDigits = false;
				this.unitsItemPhysicalOffset.Maximum = 1000000F;
				this.unitsItemPhysicalOffset.Minimum = -1000000F;
				this.unitsItemPhysicalOffset.Name = "unitsItemPhysicalOffset";
				this.unitsItemPhysicalOffset.ReadOnly = false;
				this.unitsItemPhysicalOffset.Size = new System.Drawing.Size(104, 32);
				this.unitsItemPhysicalOffset.TabIndex = 5;
				unitsInformationPhysicalOffset.Factors = new float[] {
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
																	1F,
																	1F};
				unitsInformationPhysicalOffset.Titles = new string[] {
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
																	"#",
																	""};
				this.unitsItemPhysicalOffset.UnitsInformation = unitsInformationPhysicalOffset;
				this.unitsItemPhysicalOffset.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.English;
				this.unitsItemPhysicalOffset.Value = 0F;
				// 
				// labelPhysicalOffset
				// 
				this.labelPhysicalOffset.Location = new System.Drawing.Point(6, 24);
				this.labelPhysicalOffset.Name = "labelPhysicalOffset";
				this.labelPhysicalOffset.Size = new System.Drawing.Size(80, 16);
				this.labelPhysicalOffset.TabIndex = 4;
				this.labelPhysicalOffset.Text = "Physical Offset";
				// 
				// BaseComboSensor
				// 
				this.Controls.Add(this.groupBoxParams);
				this.Controls.Add(this.tabControl);
				this.Name = "BaseComboSensor";
				this.Size = new System.Drawing.Size(376, 560);
				((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
				this.groupBoxParams.ResumeLayout(false);
				this.ResumeLayout(false);
		}

		#region Overrides
		/// <summary>
		/// Loads the base units information and passes it on to the units items.
		/// </summary>
		protected override void LoadUnitsInformation()
		{
			// The base call runs first so that mUnitsInformation is never null when both items
			// receive that same shared instance.
			base.LoadUnitsInformation();
			unitsItemPhysicalOffset.UnitsInformation	= mUnitsInformation;
			unitsItemPipeHeight.UnitsInformation		= mUnitsInformation;
		}
		#endregion

		#region Control Events

		/// <summary>
		/// Raises the event when tab control SelectedIndexChanged.
		/// </summary>
		/// <param name="sender">The sender object.</param>
		/// <param name="e">The event args.</param>
		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Without subscribers the event delegate is null, so calling it unguarded would throw.
			if ( selectedComboComponentChanged != null )
				selectedComboComponentChanged( tabControl.SelectedTab.Text );
		}

		#endregion
	}
}
