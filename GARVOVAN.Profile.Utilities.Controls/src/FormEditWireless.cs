/*
 * Lets the user view and edit a list of wireless entries of two kinds, Provider and APN, stored as
 * colon-separated lines in a text file under the per-user application data folder. On Load,
 * LoadParameters builds the list view columns, fills rows from the file or from built-in defaults,
 * binds the type combo box and attaches the selection handlers. Selecting a row copies its fields
 * into the edit controls. Add writes those controls back into a matching row or appends a new one,
 * and Remove deletes the first selected row. The list view alone holds the entries until OK, when
 * SaveParameters rewrites the whole file; Cancel sets DialogResult.Cancel without writing
 * anything.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// Dialog whose list view is the working copy of the entries: every edit changes only its rows,
	/// and SaveParameters reads them back row by row, taking the type from subitem 0.
	/// </summary>
	public class FormEditWireless : System.Windows.Forms.Form
	{
		/// <summary>
		/// Released by Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.GroupBox groupBoxParameters;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.TextBox textBoxValue2;
		private System.Windows.Forms.Label labelValue2;
		private System.Windows.Forms.TextBox textBoxValue1;
		private System.Windows.Forms.Label labelValue1;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;


		/// <summary>
		/// Only the controls are built here; the list is filled later by the Load event, so column
		/// setup and handler wiring happen once per shown instance.
		/// </summary>
		public FormEditWireless()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Load fires once, before the form is first shown, which keeps LoadParameters to its
        /// required single run.
        /// </summary>
        private void FormEditWireless_Load(object sender, EventArgs e)
        {
            LoadParameters();
        }

		/// <summary>
		/// Fills the list from wireless.txt in the per-user application data folder. Each line
		/// holds colon-separated fields: three for a Provider (type:description:value) and four for
		/// an APN (type:description:value1:value2). Lines with any other field count or type are
		/// skipped. If the file is missing, a default list is shown, and it is written only when OK
		/// saves.
		/// </summary>
		private void LoadParameters()
		{
            // Declared outside the try so the finally block can close the file even when reading
            // throws partway through.
            FileStream fin = null;
			try
			{
                listView.View = View.Details;
                // Columns are added here rather than in the designer, so this must run once per
                // form instance.
                listView.Columns.Add("Type", 75, HorizontalAlignment.Left);
                listView.Columns.Add("Description", 90, HorizontalAlignment.Left);
                listView.Columns.Add("Value 1", 150, HorizontalAlignment.Left);
                listView.Columns.Add("Value 2", 150, HorizontalAlignment.Left);

				// SaveParameters builds the same path with the same expression, so the two must
				// change together or saves will go to a different file than loads.
				string strPath		= String.Format("{0}\\garvovan llc\\qstart", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
				string strFile		= String.Format("{0}\\wireless.txt", strPath);
				if (File.Exists(strFile))
				{
                    fin = new FileStream(strFile, FileMode.Open);
                    StreamReader sr = new StreamReader(fin);
                    string str = sr.ReadLine();
                    while (str != null)
					{
						// A description or value that contains ':' changes the field count, so
						// that line is not loaded.
						string[] args = str.Split(new char[]{':'});
						// For example, "Provider:Home:AT+X" splits into three fields and becomes
						// one Provider row with two subitems after the type.
						if (args.Length == 3)
						{
                            if (string.Compare(args[0], "provider", true) == 0)
                            {
                                if (args[0][0] != ';')
                                {
                                    // The type text is rewritten in fixed case because later code
                                    // compares it to "APN" exactly, while the file match ignores
                                    // case.
                                    var item = listView.Items.Add("Provider");
                                    item.SubItems.Add(args[1]);
                                    item.SubItems.Add(args[2]);
                                }
                            }
						}
						else if (args.Length == 4)
						{
                            // For example, "apn:Work:host:user" splits into four fields and is
                            // shown with the type rewritten as "APN".
                            if (string.Compare(args[0], "apn", true) == 0)
                            {
                                var item = listView.Items.Add("APN");
                                item.SubItems.Add(args[1]);
                                item.SubItems.Add(args[2]);
                                item.SubItems.Add(args[3]);
                            }
						}
                        str = sr.ReadLine();
					}
				}
				else
				{
                    // The defaults keep the same shape as loaded rows: three subitems for each
                    // Provider and four for the APN row, which is what the selection handler and
                    // SaveParameters index into.
                    var item1 = listView.Items.Add("Provider");
                    item1.SubItems.Add("AT&T");
                    item1.SubItems.Add("AT+COPS=1,2,\"\"310410\"\"");

                    var item2 = listView.Items.Add("Provider");
                    item2.SubItems.Add("Orange");
                    item2.SubItems.Add("AT+COPS=1,2,\"\"23433\"\"");

                    var item3 = listView.Items.Add("Provider");
                    item3.SubItems.Add("O2");
                    item3.SubItems.Add("AT+COPS=1,2,\"\"23410\"\"");

                    var item4 = listView.Items.Add("Provider");
                    item4.SubItems.Add("Vodaphone");
                    item4.SubItems.Add("AT+COPS=1,2,\"\"23415\"\"");

                    var item5 = listView.Items.Add("Provider");
                    item5.SubItems.Add("T-Mobile");
                    item5.SubItems.Add("AT+COPS=1,2,\"\"23430\"\"");

                    var item6 = listView.Items.Add("APN");
                    item6.SubItems.Add("apn.example");
                    item6.SubItems.Add("client");
                    item6.SubItems.Add("garvovan");
				}

                // With a DropDownList style, SelectedItem is always one of these two strings.
                ArrayList types = new ArrayList();
                types.Add("APN");
                types.Add("Provider");
                // The handlers are attached only after this assignment, so the initial selection
                // made by binding does not run them.
                comboBoxType.DataSource = types;

                // These subscriptions are added in code, so a second call would attach each
                // handler twice.
                listView.SelectedIndexChanged += new EventHandler(this.listView_SelectedIndexChanged);
                comboBoxType.SelectedIndexChanged += new EventHandler(this.comboBoxType_SelectedIndexChanged);
			}
			catch(System.Exception exc)
			{
				// On failure, rows added before the error stay in the list and the dialog still
				// opens.
				MessageBox.Show(string.Format("Error loading parameters: {0}", exc.Message));				
			}
			finally
			{
                if (fin != null)
				    fin.Close();
			}
		}

		/// <summary>
		/// Deselecting also raises this event with no selected rows; that case leaves the edit
		/// controls unchanged.
		/// </summary>
		private void listView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (listView.SelectedIndices.Count > 0)
				{
					int nIndex = listView.SelectedIndices[0];
					var item = listView.Items[nIndex];
					
					// Setting the type first can raise comboBoxType_SelectedIndexChanged, which
					// sets the Value 2 state; the branch below then sets it again from the row.
					comboBoxType.SelectedItem = item.SubItems[0].Text;
					textBoxDescription.Text = item.SubItems[1].Text;
					textBoxValue1.Text = item.SubItems[2].Text;

					// Provider rows carry only three subitems, so SubItems[3] may be read only for
					// APN rows.
					if ((string)comboBoxType.SelectedItem == "APN")
					{
						textBoxValue2.Text = item.SubItems[3].Text;
						textBoxValue2.Enabled = true;
					}
					else
					{
						textBoxValue2.Text = null;
						textBoxValue2.Enabled = false;
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		private void comboBoxType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Keeps Value 2 editable only for APN, since Provider rows have no fourth field to
			// hold it.
			textBoxValue2.Enabled = (string)comboBoxType.SelectedItem == "APN";
		}

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			AddParameters();
		}

		/// <summary>
		/// Adds or updates an entry. A row matches when both type and description are equal,
		/// compared case-sensitively. Every matching row gets the new values; with no match, a row
		/// is appended. Provider rows get three subitems, matching what SaveParameters writes.
		/// </summary>
		private void AddParameters()
		{
			try
			{
				// Set when at least one row matches, so only unmatched input appends a row.
				bool bExists = false;
				foreach (ListViewItem lvi in listView.Items)
				{
					// For example, type "APN" with description "apn.example" updates the default
					// APN row in place, while "Apn.Example" would append a second row.
					if (lvi.SubItems[0].Text == (string)comboBoxType.SelectedItem &&
						lvi.SubItems[1].Text == textBoxDescription.Text)
					{
						bExists = true;
						lvi.SubItems[2].Text = textBoxValue1.Text;
						// A matching row has the same type, so an APN match is expected to have
						// the fourth subitem written here.
						if ((string)comboBoxType.SelectedItem == "APN")
						{
							lvi.SubItems[3].Text = textBoxValue2.Text;
						}
					}
				}

				if (!bExists)
				{
                    // No field is checked for emptiness, so a row with an empty description or
                    // value can be added and later saved.
                    var item = listView.Items.Add((string)comboBoxType.SelectedItem);
                    item.SubItems.Add(textBoxDescription.Text);
                    item.SubItems.Add(textBoxValue1.Text);
					if ((string)comboBoxType.SelectedItem == "APN")
					{
                        item.SubItems.Add(textBoxValue2.Text);
					}
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(String.Format("Error adding parameters: {0}", exc.Message));
			}
		}

		private void buttonRemove_Click(object sender, System.EventArgs e)
		{
			RemoveParameters();
		}

		/// <summary>
		/// Public, so code holding the form can remove the selected row without the button.
		/// </summary>
		public void RemoveParameters()
		{
			try
			{
				// Only the first selected row is removed.
				if (listView.SelectedIndices.Count > 0)
				{
					int nIndex = listView.SelectedIndices[0];
                    // The change is only in the list; the file keeps the row until OK saves.
                    listView.Items.RemoveAt(nIndex);
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(string.Format("Error removing parameters: {0}", exc.Message));
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			SaveParameters();
		}

		/// <summary>
		/// FileMode.Create replaces the whole file with the current list. If the folder does not
		/// exist, opening throws. The error is then shown and DialogResult stays unset, so the
		/// dialog remains open. The OK button has no designer DialogResult, so it closes only on a
		/// successful save.
		/// </summary>
		private void SaveParameters()
		{
            FileStream fs = null;
			try
			{
				string strPath		= String.Format("{0}\\garvovan llc\\qstart", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                fs = new FileStream(String.Format("{0}\\wireless.txt", strPath), FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);

                foreach (ListViewItem lvi in listView.Items)
				{
					// A value containing ':' is written as is, producing a line with extra fields
					// that LoadParameters will skip next time.
					string strLine = String.Format("{0}:{1}:{2}", lvi.SubItems[0].Text, lvi.SubItems[1].Text, lvi.SubItems[2].Text);
					if (lvi.SubItems[0].Text == "APN")
					{
						// APN rows get a fourth field, mirroring the four-field parse.
						strLine += String.Format(":{0}", lvi.SubItems[3].Text);
					}
                    sw.WriteLine(strLine);
                    // The writer is never closed, and closing the FileStream does not flush it.
                    // Flushing here makes each line reach the file before the finally block closes
                    // the stream.
                    sw.Flush();
				}
				// Reached only after every row is written; setting DialogResult closes a form
				// shown with ShowDialog.
				DialogResult = DialogResult.OK;
			}
			catch(Exception exc)
			{
				MessageBox.Show(String.Format("Error saving parameters: {0}", exc.Message));
			}
			finally
			{
                // Runs even when writing fails, so the file is not left open; the file may then
                // hold only the rows flushed before the error.
                if (fs != null)
                    fs.Close();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose, not when called from a
			// finalizer.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.listView = new System.Windows.Forms.ListView();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.textBoxValue2 = new System.Windows.Forms.TextBox();
            this.labelValue2 = new System.Windows.Forms.Label();
            this.textBoxValue1 = new System.Windows.Forms.TextBox();
            this.labelValue1 = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.labelType = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Location = new System.Drawing.Point(12, 12);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(569, 203);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.buttonRemove);
            this.groupBoxParameters.Controls.Add(this.buttonAdd);
            this.groupBoxParameters.Controls.Add(this.textBoxValue2);
            this.groupBoxParameters.Controls.Add(this.labelValue2);
            this.groupBoxParameters.Controls.Add(this.textBoxValue1);
            this.groupBoxParameters.Controls.Add(this.labelValue1);
            this.groupBoxParameters.Controls.Add(this.textBoxDescription);
            this.groupBoxParameters.Controls.Add(this.labelDescription);
            this.groupBoxParameters.Controls.Add(this.comboBoxType);
            this.groupBoxParameters.Controls.Add(this.labelType);
            this.groupBoxParameters.Location = new System.Drawing.Point(12, 221);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(569, 93);
            this.groupBoxParameters.TabIndex = 1;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parameters";
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(488, 56);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 9;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(488, 20);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 8;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // textBoxValue2
            // 
            this.textBoxValue2.Location = new System.Drawing.Point(276, 56);
            this.textBoxValue2.Name = "textBoxValue2";
            this.textBoxValue2.Size = new System.Drawing.Size(136, 20);
            this.textBoxValue2.TabIndex = 7;
            // 
            // labelValue2
            // 
            this.labelValue2.AutoSize = true;
            this.labelValue2.Location = new System.Drawing.Point(210, 58);
            this.labelValue2.Name = "labelValue2";
            this.labelValue2.Size = new System.Drawing.Size(43, 13);
            this.labelValue2.TabIndex = 6;
            this.labelValue2.Text = "Value 2";
            // 
            // textBoxValue1
            // 
            this.textBoxValue1.Location = new System.Drawing.Point(55, 55);
            this.textBoxValue1.Name = "textBoxValue1";
            this.textBoxValue1.Size = new System.Drawing.Size(136, 20);
            this.textBoxValue1.TabIndex = 5;
            // 
            // labelValue1
            // 
            this.labelValue1.AutoSize = true;
            this.labelValue1.Location = new System.Drawing.Point(6, 55);
            this.labelValue1.Name = "labelValue1";
            this.labelValue1.Size = new System.Drawing.Size(43, 13);
            this.labelValue1.TabIndex = 4;
            this.labelValue1.Text = "Value 1";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(276, 20);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(136, 20);
            this.textBoxDescription.TabIndex = 3;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(210, 17);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(60, 13);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "Description";
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(55, 19);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(136, 21);
            this.comboBoxType.TabIndex = 1;
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(6, 19);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(31, 13);
            this.labelType.TabIndex = 0;
            this.labelType.Text = "Type";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(587, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(587, 41);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormEditWireless
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(673, 323);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxParameters);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.listView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormEditWireless";
            this.Text = "Edit Wireless Parameters";
            this.Load += new System.EventHandler(this.FormEditWireless_Load);
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxParameters.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
