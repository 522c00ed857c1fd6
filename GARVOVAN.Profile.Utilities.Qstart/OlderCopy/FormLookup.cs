/*
 * A dialog for editing one monitoring point's depth-to-quantity lookup table, stored as a
 * two-column CSV file beside the location's configuration file. When the embedded LookupTable
 * control raises Load, LoadEntries fills it from that file or, if no file exists, with a default
 * grid of depths and zero quantities. Pressing OK runs SaveEntries, which rewrites the whole file
 * from the control's rows and recomputes MaximumDepth. Entries and Table read the control through
 * GetEntries, which divides each value by the factor of the current column titles.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Form to enter or edit lookup table.
    /// </summary>
    public class FormLookup : Form
    {
		/// <summary>
		/// Used in the file name, so monitoring point 1 reads and writes mp1-lookup.csv.
		/// </summary>
		private short monitoringPoint = 1;
		/// <summary>
		/// Highest depth of the default grid built when no file exists; SaveEntries replaces it
		/// with the largest saved depth divided by the depth title's factor.
		/// </summary>
		private float maxDepth = 36;
		/// <summary>
		/// Field separator of the CSV file, used both to split lines on read and to join fields on
		/// write.
		/// </summary>
		private char delimiter = ',';
		/// <summary>
		/// Decimal separator as it appears in the CSV file; it is swapped with the current
		/// culture's separator when numbers are parsed or formatted.
		/// </summary>
		private string decimalSeparator = ".";
		private Location location;
		private UnitsInformation unitsInformation;
		/// <summary>
		/// The titles are shown by the control and written as the file's header. LoadEntries resets
		/// them and may take them from the file, and GetEntries picks conversion factors from them.
		/// </summary>
		private string depthTitle = "in";
		private string quantityTitle = "MGD";

        /// <summary>
        /// The location is required because its ConfigFile folder holds the lookup CSV. A null units
        /// object falls back to a default UnitsInformation.
        /// </summary>
        public FormLookup(Location loc, short monPt, char csvDelimiter, string csvDecimal, UnitsInformation units)
        {
            if (loc == null)
			{
                throw new ArgumentNullException("Location is null");
            }
			InitializeComponent();
			this.location = loc;
			monitoringPoint = monPt;
			delimiter = csvDelimiter;
			decimalSeparator = csvDecimal;
			this.unitsInformation = units;
			if (this.unitsInformation == null)
			{
				this.unitsInformation = new UnitsInformation();
			}
        }

		public float MaximumDepth
		{
			get
			{
				return maxDepth;
			}
			set
			{
				maxDepth = value;
			}
		}

		/// <summary>
		/// Leaves location and unitsInformation unset; only the public constructor prepares the
		/// fields LoadEntries reads.
		/// </summary>
		private FormLookup()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Gets the lookup table entries.
        /// </summary>
		public ArrayList Entries
		{
			get
			{
				return this.GetEntries();
			}
		}

        /// <summary>
        /// Gets the lookup table entries as the location's configuration keeps them.
        /// </summary>
		public System.Collections.Generic.List<GARVOVAN.Profile.Utilities.XmlConfiguration.DepthQuantity> Table
		{
			get
			{
				// GetEntries returns null when the control holds no rows, and that null is passed
				// on instead of an empty list.
				ArrayList entries = this.GetEntries();
				if (entries == null)
				{
					return null;
				}
				var table = new System.Collections.Generic.List<GARVOVAN.Profile.Utilities.XmlConfiguration.DepthQuantity>();
				foreach (LookupTableEntry entry in entries)
				{
					table.Add(new GARVOVAN.Profile.Utilities.XmlConfiguration.DepthQuantity { D = entry.Depth, Q = entry.Quantity });
				}
				return table;
			}
		}
		/// <summary>
		/// Subscribed to the control's Load event in InitializeComponent, so the file is read when
		/// the control first loads, not in the constructor.
		/// </summary>
		private void lookupTable_Load(object sender, System.EventArgs e)
		{
			LoadEntries();
		}

        /// <summary>
        /// Fills the entries from the csv lookup table.
        /// </summary>
        private void LoadEntries()
		{
			StreamReader reader = null;
			try
			{
				// Titles start from the units settings on every load; a matching header in the
				// file can replace them below.
				depthTitle = this.unitsInformation.GetTitle(Units.ENG_INCH);
				quantityTitle = this.unitsInformation.GetTitle(Units.ENG_MGD);
                ArrayList entries = new ArrayList();
                string lookupFile = Path.GetDirectoryName(location.ConfigFile);
                lookupFile += string.Format("\\mp{0}-lookup.csv", monitoringPoint);
                if (!File.Exists(lookupFile))
                {
                    // With maxDepth 36 the step is 6, giving seven rows at 0, 6, 12, 18, 24, 30
                    // and 36, each converted with the inch factor and given quantity 0.
                    float step = maxDepth / 6;
                    for (float d = 0.0f; d <= maxDepth; d += step)
                    {
                        entries.Add(new LookupTableEntry(this.unitsInformation.ApplyFactor(d, Units.ENG_INCH), 0.0f));
                    }
                    this.lookupTable.LoadTable(entries, depthTitle, quantityTitle);
                }
                else
                {
                    bool loadHeader = true;
                    // float.TryParse uses the current culture, so the file's separator is replaced
                    // by the culture's first; with '.' in the file and ',' in the culture, "12.5"
                    // becomes "12,5".
                    string currentDelimiter = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    reader = new StreamReader(lookupFile);
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] entry = line.Split(new char[] { delimiter });
                        // Lines that do not split into exactly two fields are skipped, blank lines
                        // included.
                        if (entry.Length == 2)
                        {
                            string depthStr = entry[0].Replace(decimalSeparator, currentDelimiter);
                            float depthValue = 0;
							// A row is kept only when both fields parse; a numeric depth with an
							// unparsable quantity is dropped.
							if (float.TryParse(depthStr, out depthValue) == true)
							{
								float depth = depthValue;
								string quantityStr = entry[1].Replace(decimalSeparator, currentDelimiter);
								depthValue = 0;
								if (float.TryParse(quantityStr, out depthValue) == true)
								{
									float quantity = depthValue;
									LookupTableEntry tableEntry = new LookupTableEntry(depth, quantity);
									entries.Add(tableEntry);
								}
							}
							else if (loadHeader == true)
							{
								// Only the first line with a non-numeric depth field is treated as
								// the header. Each title is adopted only when GetUnits maps it to
								// the expected unit; otherwise the title from unitsInformation
								// stays.
								if (UnitsInformation.GetUnits(entry[0]) == Units.ENG_INCH)
								{
									depthTitle = entry[0];
								}
								if (UnitsInformation.GetUnits(entry[1]) == Units.ENG_MGD)
								{
									quantityTitle = entry[1];
								}
								loadHeader = false;
							}
						}
                    }
                    // Values read from the file reach the control as parsed, with no factor
                    // applied.
                    this.lookupTable.LoadTable(entries, depthTitle, quantityTitle);
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported in a message box rather than thrown to the caller.
                MessageBox.Show(string.Format("Error loading entries: {0}", ex.Message));
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
        }

        /// <summary>
        /// Save entries.
        /// </summary>
        private void SaveEntries()
        {
			StreamWriter writer = null;
			try
			{
                string currentDelimiter = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                string lookupFile = Path.GetDirectoryName(location.ConfigFile);
                lookupFile += string.Format("\\mp{0}-lookup.csv", monitoringPoint);
				// Passing false overwrites the file, so rows removed in the control disappear from
				// it.
				writer = new StreamWriter(lookupFile, false);
				string line = string.Format("{0}{1}{2}", this.depthTitle, this.delimiter, this.quantityTitle);
				writer.WriteLine(line);
				writer.Flush();
				// maxDepth restarts at 0 and ends as the largest row depth; with no rows it stays
				// 0.
				maxDepth = 0;
				foreach(LookupTableEntry entry in this.lookupTable.Entries)
				{
					if (entry.Depth > maxDepth)
					{
						maxDepth = entry.Depth;
					}
					// Numbers are formatted in the current culture, then its decimal separator is
					// swapped for the file's, the reverse of LoadEntries.
					line = string.Format("{0}",  entry.Depth).Replace(currentDelimiter, this.decimalSeparator);
					line += this.delimiter;
					line += string.Format("{0}", entry.Quantity).Replace(currentDelimiter, this.decimalSeparator);
					writer.WriteLine(line);
					writer.Flush();
				}
				float factor = UnitsInformation.GetFactor(this.depthTitle);
				maxDepth = maxDepth / factor;
            }
            catch (Exception ex)
            {
                // Errors are shown, not thrown, so the OK button's DialogResult still closes the
                // dialog after a failed save.
                MessageBox.Show(string.Format("Error saving entries: {0}", ex.Message));
            }
            finally
            {
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                    writer = null;
                }
            }
		}

        /// <summary>
        /// Gets the lookup table entries.
        /// </summary>
        private ArrayList GetEntries()
        {
            ArrayList entries = null;
            try
            {
				if (this.lookupTable.Entries != null &&
					this.lookupTable.Entries.Count > 0)
				{
                    entries = new ArrayList();
					float depthFactor = UnitsInformation.GetFactor(this.depthTitle);
					float quantityFactor = UnitsInformation.GetFactor(this.quantityTitle);
                    foreach (LookupTableEntry entry in this.lookupTable.Entries)
                    {
                        // Each row is copied into a new entry divided by the factors for the
                        // current titles, leaving the control's rows untouched.
                        LookupTableEntry savedEntry = new LookupTableEntry(entry.Depth / depthFactor, entry.Quantity / quantityFactor);
                        entries.Add(savedEntry);
                    }
                }
            }
            catch
            {
                throw;
            }
            return entries;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the rows; its Load event drives LoadEntries, and its Entries list is read by
		/// SaveEntries and GetEntries.
		/// </summary>
		private LookupTable lookupTable;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lookupTable = new GARVOVAN.Profile.Utilities.Controls.LookupTable();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lookupTable
            // 
            this.lookupTable.Location = new System.Drawing.Point(12, 12);
            this.lookupTable.Name = "lookupTable";
            this.lookupTable.Size = new System.Drawing.Size(432, 351);
            this.lookupTable.TabIndex = 0;
            this.lookupTable.Load += new System.EventHandler(this.lookupTable_Load);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(450, 22);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(450, 51);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormLookup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 375);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.lookupTable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormLookup";
            this.Text = "Lookup Table";
            this.ResumeLayout(false);
        }

		#endregion

		/// <summary>
		/// Only OK writes the file; Cancel has no handler and closes without saving.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.SaveEntries();
		}
	}
}
