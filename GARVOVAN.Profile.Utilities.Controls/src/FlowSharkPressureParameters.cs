/*
 * A user control for editing a pressure sensor's calibration: a serial number, six coefficients
 * kept as text in text boxes, and three unit-aware values (physical offset, read-only pipe height,
 * electronic offset). The public properties are the only way callers read or write these,
 * converting between float and text on each access. The Load button reads the coefficients for the
 * entered serial number from a folder through PressureHelper and remembers that folder for the
 * next browse. When the control loads, the units tables from the base class replace the ones the
 * designer built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// Summary description for FlowSharkPressureParameters.
	/// </summary>
	public class FlowSharkPressureParameters : BaseControl
	{
		#region private private data members
		#region private private data members
		/// <summary>
		/// Starting folder for the Load button's folder dialog; it is updated only after a read
		/// that did not throw.
		/// </summary>
		private string coefficientsFolder;
		#endregion

		private System.Windows.Forms.GroupBox groupBoxParameters;
		private System.Windows.Forms.Label labelDepthOffset;
		private System.Windows.Forms.GroupBox groupBoxCoefficients;
		private System.Windows.Forms.TextBox textBoxC2;
		private System.Windows.Forms.TextBox textBoxC1;
		private System.Windows.Forms.TextBox textBoxB2;
		private System.Windows.Forms.TextBox textBoxB1;
		private System.Windows.Forms.TextBox textBoxA2;
		private System.Windows.Forms.TextBox textBoxA1;
		private System.Windows.Forms.TextBox textBoxSerialNumber;
		private System.Windows.Forms.Button buttonLoad;
		private System.Windows.Forms.Label labelSerialNumber;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelB2;
		private System.Windows.Forms.Label labelB1;
		private System.Windows.Forms.Label labelA2;
		private System.Windows.Forms.Label labelA1;
		private UnitsItem unitsItemDepthOffset;
		private UnitsItem unitsItemPipeHeight;
		private System.Windows.Forms.Label labelPipeHeight;
		private UnitsItem unitsItemElectronicOffset;
		private System.Windows.Forms.Label labelElectronicOffset;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region public functions
		public FlowSharkPressureParameters()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion

		#region properties
		#region public properties
		public string SerialNumber
		{
			get { return textBoxSerialNumber.Text; }
			set { textBoxSerialNumber.Text = value; }
		}

		public float A1
		{
			// Parses the text on every read with the current culture, so empty or non-numeric text
			// throws FormatException instead of returning 0.
			get { return System.Convert.ToSingle(textBoxA1.Text); }
			// Writes in exponential notation, so 1.5 shows as "1.500000E+000" and parses back to
			// the same value.
			set { textBoxA1.Text = value.ToString("E"); }
		}

		public float A2
		{
			get { return System.Convert.ToSingle(textBoxA2.Text); }
			set { textBoxA2.Text = value.ToString("E"); }
		}

		public float B1
		{
			get { return System.Convert.ToSingle(textBoxB1.Text); }
			set { textBoxB1.Text = value.ToString("E"); }
		}

		public float B2
		{
			get { return System.Convert.ToSingle(textBoxB2.Text); }
			set { textBoxB2.Text = value.ToString("E"); }
		}

		public float C1
		{
			get { return System.Convert.ToSingle(textBoxC1.Text); }
			set { textBoxC1.Text = value.ToString("E"); }
		}

		public float C2
		{
			get { return System.Convert.ToSingle(textBoxC2.Text); }
			set { textBoxC2.Text = value.ToString("E"); }
		}

		public float PhysicalOffset
		{
			get { return unitsItemDepthOffset.Value; }
			set { unitsItemDepthOffset.Value = value; }
		}

		public float PipeHeight
		{
			get { return unitsItemPipeHeight.Value; }
			set { unitsItemPipeHeight.Value = value; }
		}

		public float ElectronicOffset
		{
			get { return unitsItemElectronicOffset.Value; }
			set { unitsItemElectronicOffset.Value = value; }
		}

		/// <summary>
		/// WinForms reports Visible as false while this control itself is not shown, so the getter
		/// can return false even after it was set to true.
		/// </summary>
		public bool EnableElectronicOffset
		{
			get { return unitsItemElectronicOffset.Visible; }
			set { unitsItemElectronicOffset.Visible = value; labelElectronicOffset.Visible = value; }
		}

		public string CoefficientsFolder
		{
			get { return coefficientsFolder; }
			set { coefficientsFolder = value; }
		}
		#endregion
		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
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
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation3 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			this.groupBoxParameters = new System.Windows.Forms.GroupBox();
			this.labelPipeHeight = new System.Windows.Forms.Label();
			this.unitsItemPipeHeight = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.unitsItemElectronicOffset = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.unitsItemDepthOffset = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelElectronicOffset = new System.Windows.Forms.Label();
			this.labelDepthOffset = new System.Windows.Forms.Label();
			this.groupBoxCoefficients = new System.Windows.Forms.GroupBox();
			this.textBoxC2 = new System.Windows.Forms.TextBox();
			this.textBoxC1 = new System.Windows.Forms.TextBox();
			this.textBoxB2 = new System.Windows.Forms.TextBox();
			this.textBoxB1 = new System.Windows.Forms.TextBox();
			this.textBoxA2 = new System.Windows.Forms.TextBox();
			this.textBoxA1 = new System.Windows.Forms.TextBox();
			this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
			this.buttonLoad = new System.Windows.Forms.Button();
			this.labelSerialNumber = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelB2 = new System.Windows.Forms.Label();
			this.labelB1 = new System.Windows.Forms.Label();
			this.labelA2 = new System.Windows.Forms.Label();
			this.labelA1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.groupBoxParameters.SuspendLayout();
			this.groupBoxCoefficients.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxParameters
			// 
			this.groupBoxParameters.Controls.Add(this.labelPipeHeight);
			this.groupBoxParameters.Controls.Add(this.unitsItemPipeHeight);
			this.groupBoxParameters.Controls.Add(this.unitsItemElectronicOffset);
			this.groupBoxParameters.Controls.Add(this.unitsItemDepthOffset);
			this.groupBoxParameters.Controls.Add(this.labelElectronicOffset);
			this.groupBoxParameters.Controls.Add(this.labelDepthOffset);
			this.groupBoxParameters.Location = new System.Drawing.Point(8, 264);
			this.groupBoxParameters.Name = "groupBoxParameters";
			this.groupBoxParameters.Size = new System.Drawing.Size(216, 128);
			this.groupBoxParameters.TabIndex = 1;
			this.groupBoxParameters.TabStop = false;
			this.groupBoxParameters.Text = "Parameters";
			// 
			// labelPipeHeight
			// 
			this.labelPipeHeight.Location = new System.Drawing.Point(16, 24);
			this.labelPipeHeight.Name = "labelPipeHeight";
			this.labelPipeHeight.Size = new System.Drawing.Size(88, 16);
			this.labelPipeHeight.TabIndex = 25;
			this.labelPipeHeight.Text = "Pipe Height";
			// 
			// unitsItemPipeHeight
			// 
			this.unitsItemPipeHeight.ConvertUnits = true;
			this.unitsItemPipeHeight.ConvertZero = true;
			this.unitsItemPipeHeight.DecimalDigits = 2;
			this.unitsItemPipeHeight.Location = new System.Drawing.Point(105, 16);
			this.unitsItemPipeHeight.LockDecimalDigits = false;
			this.unitsItemPipeHeight.Maximum = 100000F;
			this.unitsItemPipeHeight.Minimum = -100000F;
			this.unitsItemPipeHeight.Name = "unitsItemPipeHeight";
			this.unitsItemPipeHeight.ReadOnly = true;
			this.unitsItemPipeHeight.Size = new System.Drawing.Size(104, 32);
			this.unitsItemPipeHeight.TabIndex = 24;
			this.unitsItemPipeHeight.TabStop = false;
			unitsInformation1.Factors = new float[] {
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
			unitsInformation1.Titles = new string[] {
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
			this.unitsItemPipeHeight.UnitsInformation = unitsInformation1;
			this.unitsItemPipeHeight.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Standard;
			this.unitsItemPipeHeight.Value = 0F;
			// 
			// unitsItemElectronicOffset
			// 
			this.unitsItemElectronicOffset.ConvertUnits = true;
			this.unitsItemElectronicOffset.ConvertZero = false;
			this.unitsItemElectronicOffset.DecimalDigits = 2;
			this.unitsItemElectronicOffset.Location = new System.Drawing.Point(105, 80);
			this.unitsItemElectronicOffset.LockDecimalDigits = false;
			this.unitsItemElectronicOffset.Maximum = 100000F;
			this.unitsItemElectronicOffset.Minimum = -100000F;
			this.unitsItemElectronicOffset.Name = "unitsItemElectronicOffset";
			this.unitsItemElectronicOffset.ReadOnly = false;
			this.unitsItemElectronicOffset.Size = new System.Drawing.Size(104, 32);
			this.unitsItemElectronicOffset.TabIndex = 1;
			unitsInformation2.Factors = new float[] {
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
			unitsInformation2.Titles = new string[] {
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
			this.unitsItemElectronicOffset.UnitsInformation = unitsInformation2;
			this.unitsItemElectronicOffset.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Standard;
			this.unitsItemElectronicOffset.Value = 0F;
			// 
			// unitsItemDepthOffset
			// 
			this.unitsItemDepthOffset.ConvertUnits = true;
			this.unitsItemDepthOffset.ConvertZero = true;
			this.unitsItemDepthOffset.DecimalDigits = 2;
			this.unitsItemDepthOffset.Location = new System.Drawing.Point(105, 48);
			this.unitsItemDepthOffset.LockDecimalDigits = false;
			this.unitsItemDepthOffset.Maximum = 100000F;
			this.unitsItemDepthOffset.Minimum = -100000F;
			this.unitsItemDepthOffset.Name = "unitsItemDepthOffset";
			this.unitsItemDepthOffset.ReadOnly = false;
			this.unitsItemDepthOffset.Size = new System.Drawing.Size(104, 32);
			this.unitsItemDepthOffset.TabIndex = 0;
			unitsInformation3.Factors = new float[] {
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
			unitsInformation3.Titles = new string[] {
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
			this.unitsItemDepthOffset.UnitsInformation = unitsInformation3;
			this.unitsItemDepthOffset.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Standard;
			this.unitsItemDepthOffset.Value = 0F;
			// 
			// labelElectronicOffset
			// 
			this.labelElectronicOffset.Location = new System.Drawing.Point(16, 88);
			this.labelElectronicOffset.Name = "labelElectronicOffset";
			this.labelElectronicOffset.Size = new System.Drawing.Size(104, 16);
			this.labelElectronicOffset.TabIndex = 18;
			this.labelElectronicOffset.Text = "Electronic Offset";
			// 
			// labelDepthOffset
			// 
			this.labelDepthOffset.Location = new System.Drawing.Point(16, 56);
			this.labelDepthOffset.Name = "labelDepthOffset";
			this.labelDepthOffset.Size = new System.Drawing.Size(80, 16);
			this.labelDepthOffset.TabIndex = 16;
			this.labelDepthOffset.Text = "Physical Offset";
			// 
			// groupBoxCoefficients
			// 
			this.groupBoxCoefficients.Controls.Add(this.textBoxC2);
			this.groupBoxCoefficients.Controls.Add(this.textBoxC1);
			this.groupBoxCoefficients.Controls.Add(this.textBoxB2);
			this.groupBoxCoefficients.Controls.Add(this.textBoxB1);
			this.groupBoxCoefficients.Controls.Add(this.textBoxA2);
			this.groupBoxCoefficients.Controls.Add(this.textBoxA1);
			this.groupBoxCoefficients.Controls.Add(this.textBoxSerialNumber);
			this.groupBoxCoefficients.Controls.Add(this.buttonLoad);
			this.groupBoxCoefficients.Controls.Add(this.labelSerialNumber);
			this.groupBoxCoefficients.Controls.Add(this.label1);
			this.groupBoxCoefficients.Controls.Add(this.label2);
			this.groupBoxCoefficients.Controls.Add(this.labelB2);
			this.groupBoxCoefficients.Controls.Add(this.labelB1);
			this.groupBoxCoefficients.Controls.Add(this.labelA2);
			this.groupBoxCoefficients.Controls.Add(this.labelA1);
			this.groupBoxCoefficients.Location = new System.Drawing.Point(8, 8);
			this.groupBoxCoefficients.Name = "groupBoxCoefficients";
			this.groupBoxCoefficients.Size = new System.Drawing.Size(216, 248);
			this.groupBoxCoefficients.TabIndex = 0;
			this.groupBoxCoefficients.TabStop = false;
			this.groupBoxCoefficients.Text = "Coefficients";
			// 
			// textBoxC2
			// 
			this.textBoxC2.Location = new System.Drawing.Point(56, 176);
			this.textBoxC2.Name = "textBoxC2";
			this.textBoxC2.Size = new System.Drawing.Size(112, 20);
			this.textBoxC2.TabIndex = 6;
			this.textBoxC2.Text = "0";
			// 
			// textBoxC1
			// 
			this.textBoxC1.Location = new System.Drawing.Point(56, 152);
			this.textBoxC1.Name = "textBoxC1";
			this.textBoxC1.Size = new System.Drawing.Size(112, 20);
			this.textBoxC1.TabIndex = 5;
			this.textBoxC1.Text = "0";
			// 
			// textBoxB2
			// 
			this.textBoxB2.Location = new System.Drawing.Point(56, 128);
			this.textBoxB2.Name = "textBoxB2";
			this.textBoxB2.Size = new System.Drawing.Size(112, 20);
			this.textBoxB2.TabIndex = 4;
			this.textBoxB2.Text = "0";
			// 
			// textBoxB1
			// 
			this.textBoxB1.Location = new System.Drawing.Point(56, 104);
			this.textBoxB1.Name = "textBoxB1";
			this.textBoxB1.Size = new System.Drawing.Size(112, 20);
			this.textBoxB1.TabIndex = 3;
			this.textBoxB1.Text = "0";
			// 
			// textBoxA2
			// 
			this.textBoxA2.Location = new System.Drawing.Point(56, 80);
			this.textBoxA2.Name = "textBoxA2";
			this.textBoxA2.Size = new System.Drawing.Size(112, 20);
			this.textBoxA2.TabIndex = 2;
			this.textBoxA2.Text = "0";
			// 
			// textBoxA1
			// 
			this.textBoxA1.Location = new System.Drawing.Point(56, 56);
			this.textBoxA1.Name = "textBoxA1";
			this.textBoxA1.Size = new System.Drawing.Size(112, 20);
			this.textBoxA1.TabIndex = 1;
			this.textBoxA1.Text = "0";
			// 
			// textBoxSerialNumber
			// 
			this.textBoxSerialNumber.Location = new System.Drawing.Point(88, 24);
			this.textBoxSerialNumber.Name = "textBoxSerialNumber";
			this.textBoxSerialNumber.Size = new System.Drawing.Size(80, 20);
			this.textBoxSerialNumber.TabIndex = 0;
			// 
			// buttonLoad
			// 
			this.buttonLoad.Location = new System.Drawing.Point(96, 208);
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.Size = new System.Drawing.Size(56, 24);
			this.buttonLoad.TabIndex = 7;
			this.buttonLoad.Text = "Load";
			this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
			// 
			// labelSerialNumber
			// 
			this.labelSerialNumber.Location = new System.Drawing.Point(12, 24);
			this.labelSerialNumber.Name = "labelSerialNumber";
			this.labelSerialNumber.Size = new System.Drawing.Size(80, 16);
			this.labelSerialNumber.TabIndex = 22;
			this.labelSerialNumber.Text = "Serial Number";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 176);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(24, 16);
			this.label1.TabIndex = 21;
			this.label1.Text = "C2";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 152);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(24, 16);
			this.label2.TabIndex = 20;
			this.label2.Text = "C1";
			// 
			// labelB2
			// 
			this.labelB2.Location = new System.Drawing.Point(16, 128);
			this.labelB2.Name = "labelB2";
			this.labelB2.Size = new System.Drawing.Size(24, 16);
			this.labelB2.TabIndex = 19;
			this.labelB2.Text = "B2";
			// 
			// labelB1
			// 
			this.labelB1.Location = new System.Drawing.Point(16, 104);
			this.labelB1.Name = "labelB1";
			this.labelB1.Size = new System.Drawing.Size(24, 16);
			this.labelB1.TabIndex = 18;
			this.labelB1.Text = "B1";
			// 
			// labelA2
			// 
			this.labelA2.Location = new System.Drawing.Point(16, 80);
			this.labelA2.Name = "labelA2";
			this.labelA2.Size = new System.Drawing.Size(24, 16);
			this.labelA2.TabIndex = 17;
			this.labelA2.Text = "A2";
			// 
			// labelA1
			// 
			this.labelA1.Location = new System.Drawing.Point(16, 56);
			this.labelA1.Name = "labelA1";
			this.labelA1.Size = new System.Drawing.Size(24, 16);
			this.labelA1.TabIndex = 16;
			this.labelA1.Text = "A1";
			// 
			// FlowSharkPressureParameters
			// 
			this.Controls.Add(this.groupBoxCoefficients);
			this.Controls.Add(this.groupBoxParameters);
			this.Name = "FlowSharkPressureParameters";
			this.Size = new System.Drawing.Size(234, 400);
			this.Load += new System.EventHandler(this.AccuYappPressureParameters_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.groupBoxParameters.ResumeLayout(false);
			this.groupBoxCoefficients.ResumeLayout(false);
			this.groupBoxCoefficients.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region events
		#region control events
		/// <summary>
		/// Zeroes all six coefficients as soon as a folder is chosen, so any failure that follows
		/// leaves them at 0 rather than at their earlier values.
		/// </summary>
		private void buttonLoad_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog dlgBrowse = new FolderBrowserDialog();
			dlgBrowse.SelectedPath = coefficientsFolder;

			if (dlgBrowse.ShowDialog() == DialogResult.OK)
			{
				A1 = 0;
				A2 = 0;
				B1 = 0;
				B2 = 0;
				C1 = 0;
				C2 = 0;

				try
				{
					float a1 = 0;
					float a2 = 0;
					float b1 = 0;
					float b2 = 0;
					float c1 = 0;
					float c2 = 0;

					PressureHelper pHelper = new PressureHelper();

					// A serial number that is not an integer makes Convert.ToInt32 throw, and the
					// outer catch reports it as an error reading coefficients. A false return
					// means no coefficients were set, and the fields stay at 0.
					if (pHelper.GetCoefficientsFromFolder(dlgBrowse.SelectedPath, System.Convert.ToInt32(this.SerialNumber),
						out a1, out a2, out b1, out b2, out c1, out c2))
					{
						A1 = a1;
						A2 = a2;
						B1 = b1;
						B2 = b2;
						C1 = c1;
						C2 = c2;
					}
					else
					{
						MessageBox.Show("Could not set coefficients for the specified serial number");
					}
					try
					{
						// The folder is saved whether or not coefficients were found, as long as
						// nothing above threw.
						coefficientsFolder = dlgBrowse.SelectedPath;
					}
					catch (Exception exc)
					{
						MessageBox.Show("Exception saving coefficients folder: " + exc.Message);
					}
				}
				catch (Exception exc)
				{
					MessageBox.Show("Exception reading coefficients: " + exc.Message);
				}
			}
		}

		/// <summary>
		/// Runs once the control is loaded, after the constructor, so the units tables are applied
		/// after the designer's defaults.
		/// </summary>
		private void AccuYappPressureParameters_Load(object sender, System.EventArgs e)
		{
			LoadUnitsInformation();
		}

		/// <summary>
		/// Calls the base implementation first, then gives the same mUnitsInformation object to all
		/// three unit fields. This replaces the three separate tables that InitializeComponent
		/// assigned.
		/// </summary>
		protected override void LoadUnitsInformation()
		{
			base.LoadUnitsInformation ();

			this.unitsItemDepthOffset.UnitsInformation = mUnitsInformation;
			this.unitsItemElectronicOffset.UnitsInformation = mUnitsInformation;
			this.unitsItemPipeHeight.UnitsInformation = mUnitsInformation;
		}

		#endregion
		#endregion
	}
}
