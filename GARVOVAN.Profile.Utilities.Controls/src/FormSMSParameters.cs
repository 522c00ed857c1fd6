/*
 * A fixed-size dialog for editing three alarm recipients, each an address of at most 39 characters
 * plus a notification type picked from a drop-down list. The constructor stores exactly three
 * recipients. On Load, each type combo is filled with the NotificationType values other than None,
 * and then each recipient's address and type is copied into its row. The text boxes and combos
 * hold the edited values from then on, and the accessors read and write them directly, with the OK
 * and Cancel buttons closing the dialog with their DialogResult.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;


namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// Summary description for FormSMSParameters.
	/// </summary>
	public class FormSMSParameters : System.Windows.Forms.Form
	{
		/// <summary>
		/// Always three entries once construction succeeds, because the Load handler indexes 0 to 2
		/// with no checks.
		/// </summary>
		private AlarmRecipient[] alarmRecipients;
		private System.Windows.Forms.GroupBox groupBoxParameters;
		/// <summary>
		/// Its DialogResult is OK, so pressing it closes a modally shown dialog with that result
		/// without a Click handler, and buttonCancel does the same with Cancel.
		/// </summary>
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TextBox textBoxRecipient3;
		private System.Windows.Forms.Label labelRecipient3;
		private System.Windows.Forms.TextBox textBoxRecipient2;
		private System.Windows.Forms.Label labelRecipient2;
		private System.Windows.Forms.TextBox textBoxRecipient1;
		private System.Windows.Forms.Label labelRecipient1;
		private System.Windows.Forms.ComboBox comboBoxRecipientType1;
		private System.Windows.Forms.ComboBox comboBoxRecipientType2;
		private System.Windows.Forms.ComboBox comboBoxRecipientType3;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Private so the dialog is always built through the constructor that sets up the
		/// recipients.
		/// </summary>
		private FormSMSParameters()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Takes exactly three recipients. Null gives three default ones, and any other length
		/// throws. The array is kept as given and only read here, so edited values reach the caller
		/// through the accessors, not through the array.
		/// </summary>
		public FormSMSParameters(AlarmRecipient[] AlarmRecipients) 
			: this() 
		{
			// Null is not an error here and yields three fresh recipients, so the Load handler
			// always has entries to read.
			if(AlarmRecipients == null) 
			{
				alarmRecipients = new AlarmRecipient[3];
				for(int i=0; i<3; i++)
				{
					alarmRecipients[i] = new AlarmRecipient();
				}
			}
			else
			{
				// Checking the length here means the Load handler's fixed indexes 0 to 2 cannot
				// run past the array, nor leave a row unfilled.
				if(AlarmRecipients.Length != 3)
					throw new Exception(string.Format("Only {0} alarm recipients are allowed", 3));

				alarmRecipients = AlarmRecipients;
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose releases the designer components, and the base form is
			// disposed in both cases.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Accessors
		/// <summary>
		/// Values set through these accessors before the form loads are replaced by the recipients
		/// passed to the constructor.
		/// </summary>
		public string Recipient1 
		{
			get { return textBoxRecipient1.Text; }
			set { textBoxRecipient1.Text = value; }
		}
		public string Recipient2 
		{
			get { return textBoxRecipient2.Text; }
			set { textBoxRecipient2.Text = value; }
		}
		public string Recipient3 
		{
			get { return textBoxRecipient3.Text; }
			set { textBoxRecipient3.Text = value; }
		}
		/// <summary>
		/// Returns 0 while nothing is selected in the combo.
		/// </summary>
		public int RecipientType1 
		{
			get {
				int type = 0;
				// The null check keeps the unboxing cast from running while the combo has no
				// selection.
				if(comboBoxRecipientType1.SelectedValue != null)
				{
					type = (int) comboBoxRecipientType1.SelectedValue;
				}
				return type;
			}
			set { comboBoxRecipientType1.SelectedValue = value; }
		}
		public int RecipientType2
		{
			get {
				int type = 0;
				if(comboBoxRecipientType2.SelectedValue != null)
				{
					type = (int) comboBoxRecipientType2.SelectedValue;
				}
				return type;
			}
			set { comboBoxRecipientType2.SelectedValue = value; }
		}
		public int RecipientType3 
		{
			get {
				int type = 0;
				if(comboBoxRecipientType3.SelectedValue != null)
				{
					type = (int) comboBoxRecipientType3.SelectedValue;
				}
				return type;
			}
			set { comboBoxRecipientType3.SelectedValue = value; }
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxParameters = new System.Windows.Forms.GroupBox();
			this.comboBoxRecipientType3 = new System.Windows.Forms.ComboBox();
			this.comboBoxRecipientType2 = new System.Windows.Forms.ComboBox();
			this.comboBoxRecipientType1 = new System.Windows.Forms.ComboBox();
			this.textBoxRecipient3 = new System.Windows.Forms.TextBox();
			this.labelRecipient3 = new System.Windows.Forms.Label();
			this.textBoxRecipient2 = new System.Windows.Forms.TextBox();
			this.labelRecipient2 = new System.Windows.Forms.Label();
			this.textBoxRecipient1 = new System.Windows.Forms.TextBox();
			this.labelRecipient1 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxParameters.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxParameters
			// 
			this.groupBoxParameters.Controls.Add(this.comboBoxRecipientType3);
			this.groupBoxParameters.Controls.Add(this.comboBoxRecipientType2);
			this.groupBoxParameters.Controls.Add(this.comboBoxRecipientType1);
			this.groupBoxParameters.Controls.Add(this.textBoxRecipient3);
			this.groupBoxParameters.Controls.Add(this.labelRecipient3);
			this.groupBoxParameters.Controls.Add(this.textBoxRecipient2);
			this.groupBoxParameters.Controls.Add(this.labelRecipient2);
			this.groupBoxParameters.Controls.Add(this.textBoxRecipient1);
			this.groupBoxParameters.Controls.Add(this.labelRecipient1);
			this.groupBoxParameters.Location = new System.Drawing.Point(8, 0);
			this.groupBoxParameters.Name = "groupBoxParameters";
			this.groupBoxParameters.Size = new System.Drawing.Size(400, 120);
			this.groupBoxParameters.TabIndex = 0;
			this.groupBoxParameters.TabStop = false;
			this.groupBoxParameters.Text = "Recipients";
			// 
			// comboBoxRecipientType3
			// 
			this.comboBoxRecipientType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRecipientType3.Location = new System.Drawing.Point(288, 88);
			this.comboBoxRecipientType3.Name = "comboBoxRecipientType3";
			this.comboBoxRecipientType3.Size = new System.Drawing.Size(88, 21);
			this.comboBoxRecipientType3.TabIndex = 5;
			// 
			// comboBoxRecipientType2
			// 
			this.comboBoxRecipientType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRecipientType2.Location = new System.Drawing.Point(288, 56);
			this.comboBoxRecipientType2.Name = "comboBoxRecipientType2";
			this.comboBoxRecipientType2.Size = new System.Drawing.Size(88, 21);
			this.comboBoxRecipientType2.TabIndex = 3;
			// 
			// comboBoxRecipientType1
			// 
			this.comboBoxRecipientType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRecipientType1.Location = new System.Drawing.Point(288, 24);
			this.comboBoxRecipientType1.Name = "comboBoxRecipientType1";
			this.comboBoxRecipientType1.Size = new System.Drawing.Size(88, 21);
			this.comboBoxRecipientType1.TabIndex = 1;
			// 
			// textBoxRecipient3
			// 
			this.textBoxRecipient3.Location = new System.Drawing.Point(80, 88);
			this.textBoxRecipient3.MaxLength = 39;
			this.textBoxRecipient3.Name = "textBoxRecipient3";
			this.textBoxRecipient3.Size = new System.Drawing.Size(200, 20);
			this.textBoxRecipient3.TabIndex = 4;
			// 
			// labelRecipient3
			// 
			this.labelRecipient3.Location = new System.Drawing.Point(8, 88);
			this.labelRecipient3.Name = "labelRecipient3";
			this.labelRecipient3.Size = new System.Drawing.Size(72, 16);
			this.labelRecipient3.TabIndex = 4;
			this.labelRecipient3.Text = "Recipient 3";
			// 
			// textBoxRecipient2
			// 
			this.textBoxRecipient2.Location = new System.Drawing.Point(80, 56);
			this.textBoxRecipient2.MaxLength = 39;
			this.textBoxRecipient2.Name = "textBoxRecipient2";
			this.textBoxRecipient2.Size = new System.Drawing.Size(200, 20);
			this.textBoxRecipient2.TabIndex = 2;
			// 
			// labelRecipient2
			// 
			this.labelRecipient2.Location = new System.Drawing.Point(8, 56);
			this.labelRecipient2.Name = "labelRecipient2";
			this.labelRecipient2.Size = new System.Drawing.Size(72, 16);
			this.labelRecipient2.TabIndex = 2;
			this.labelRecipient2.Text = "Recipient 2";
			// 
			// textBoxRecipient1
			// 
			this.textBoxRecipient1.Location = new System.Drawing.Point(80, 24);
			this.textBoxRecipient1.MaxLength = 39;
			this.textBoxRecipient1.Name = "textBoxRecipient1";
			this.textBoxRecipient1.Size = new System.Drawing.Size(200, 20);
			this.textBoxRecipient1.TabIndex = 0;
			// 
			// labelRecipient1
			// 
			this.labelRecipient1.Location = new System.Drawing.Point(8, 24);
			this.labelRecipient1.Name = "labelRecipient1";
			this.labelRecipient1.Size = new System.Drawing.Size(72, 16);
			this.labelRecipient1.TabIndex = 0;
			this.labelRecipient1.Text = "Recipient 1";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(137, 128);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(64, 24);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "&OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(209, 128);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(64, 24);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Cancel";
			// 
			// FormSMSParameters
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(418, 168);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxParameters);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormSMSParameters";
			this.Text = "Edit Alarm Recipients";
			this.Load += new System.EventHandler(this.FormSMSParameters_Load);
			this.groupBoxParameters.ResumeLayout(false);
			this.groupBoxParameters.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers


		/// <summary>
		/// Builds one "Name,value" pair per notification type except None, joins the pairs with
		/// ";", and gives all three type combos the same list.
		/// </summary>
		private void FormSMSParameters_Load(object sender, System.EventArgs e)
		{
			// Starting at null still works because C# string concatenation treats null as empty,
			// so the first += yields just the first pair.
			string items = null;
			string[] names = ComboBoxHelper.GetDistinctNames(typeof(NotificationType));
			// Parsing each name back gives values in the same order as names, so index i pairs a
			// name with its value.
			Array values = Array.ConvertAll(names, n => (NotificationType)Enum.Parse(typeof(NotificationType), n));
			for(int i=0; i<names.Length; i++)
			{
				if((NotificationType)values.GetValue(i) != NotificationType.None)
				{
					// Each pair is the enum name and its numeric value cast to short, e.g.
					// "Name,5" for a member whose value is 5.
					items += string.Format("{0},{1}", names[i], (short) ((NotificationType) values.GetValue(i)));
					// The separator follows every kept pair except one at the last index: with
					// three names whose middle one is None, the result is "First,a;Third,c".
					if(i < names.Length-1) 
					{
						items += ";";
					}
				}
			}
			// The same string goes to all three combos, so every row offers the same types.
			ComboBoxHelper.LoadComboBoxPairs(comboBoxRecipientType1, items);
			ComboBoxHelper.LoadComboBoxPairs(comboBoxRecipientType2, items);
			ComboBoxHelper.LoadComboBoxPairs(comboBoxRecipientType3, items);
 
			// The combos are filled above before the recipients' types are selected below, so each
			// type can be matched against the loaded items.
			textBoxRecipient1.Text = alarmRecipients[0].Recipient;
			textBoxRecipient2.Text = alarmRecipients[1].Recipient;
			textBoxRecipient3.Text = alarmRecipients[2].Recipient;

			// Types are assigned as int, the same type the RecipientType accessors set and unbox,
			// and the recipient's type is cast to match.
			comboBoxRecipientType1.SelectedValue = (int) alarmRecipients[0].Type;
			comboBoxRecipientType2.SelectedValue = (int) alarmRecipients[1].Type;
			comboBoxRecipientType3.SelectedValue = (int) alarmRecipients[2].Type;

		}
		#endregion
	}
}
