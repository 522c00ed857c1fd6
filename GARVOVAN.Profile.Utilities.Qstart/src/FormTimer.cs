/*
 * Shows a modal countdown dialog that closes itself with OK after a set number of seconds unless
 * the user cancels first. Load starts a worker thread that sleeps one second per step. The worker
 * passes each progress update and the final close back to the UI thread through Invoke. The shared
 * cancel flag, set by the Cancel button and by FormClosing, is what stops the worker. The caller
 * reads DialogResult to learn whether the countdown ran out (OK) or was cancelled.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

	public class FormTimer : System.Windows.Forms.Form
	{
		private string action = null;
		private bool cancel = false;
		/// <summary>
		/// Countdown length in seconds. It is both the loop count and the progress bar's Maximum,
		/// so one bar step equals one second.
		/// </summary>
		private int timer = 5;

		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.GroupBox groupBoxProgress;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		public FormTimer(string caption, string cancelAction, int timerSeconds)
		{
			InitializeComponent();

			this.Text = caption;
			action = cancelAction;
			timer = timerSeconds;
		}

		/// <summary>
		/// Kept private so callers must supply caption, action and duration; a form built this way
		/// would count the default 5 seconds with a null action.
		/// </summary>
		private FormTimer()
		{
			InitializeComponent();
		}

		private void FormTimer_Load(object sender, System.EventArgs e)
		{
			// With timer at 0 the worker loop does not run and the dialog closes with OK straight
			// away.
			progressBar.Maximum = timer;
			progressBar.Value = 0;
			SetProgressText(string.Format("{0} seconds til {1} is performed", timer, action));
			// The countdown runs off the UI thread so the dialog stays responsive. The thread is a
			// foreground thread, so it keeps the process alive until its current sleep ends.
			System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(TimerThread));
			t.Priority = System.Threading.ThreadPriority.Normal;
			t.Start();
		}

		#region Threaded Methods

		private delegate void StatusMessage(string text);

		private void SetProgressText(string text)
		{
			if (this.InvokeRequired)
			{
				// Invoke blocks the worker until the UI thread has run this same method, where
				// InvokeRequired is false and the caption is set directly.
				this.Invoke(new StatusMessage(SetProgressText), new object[] { text });
			}
			else
			{
				groupBoxProgress.Text = text;
			}
		}

		private void IncrementProgressBar()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(IncrementProgressBar));
			}
			else
			{
				// Value rises once per elapsed second. For example, with Maximum 5, after two
				// ticks Value is 2 and the caption reads 3 seconds.
				this.progressBar.Value++;
				SetProgressText(string.Format("{0} seconds until {1} is performed", this.progressBar.Maximum - this.progressBar.Value, action));
			}
		}

		#endregion

       private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // The button's DialogResult is Cancel, so the click also closes the dialog; the flag
            // stops the worker before its next update.
            cancel = true;
        }

		private void FormTimer_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// However the dialog closes (Cancel, the close box, or the countdown's end), the
			// worker makes no further call on it.
			cancel = true;
		}

		// This method is called from a Thread.  Do not call GUI controls directly!!
		private void TimerThread()
		{
			// cancel is read only between one-second sleeps, so the loop can run up to a second
			// after the dialog closes; it then ends without another call on the closed form.
			for (int i = 0; i < timer && !cancel; i++)
			{
				System.Threading.Thread.Sleep(1000);
				// Checked again after the sleep so that a cancel made during the wait skips the
				// progress update.
				if (!cancel)
					IncrementProgressBar();
			}
			if (!cancel)
				CloseForm();
		}

		// This method is called from a Thread.  Do not call GUI controls directly!!
		// So we use InvokeRequired and the threaded methods above to set the text on the progress bar
		private void CloseForm()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(CloseForm));
			}
			else 
			{
				// cancel can become true between the worker's check and this call running on the
				// UI thread, so the result is chosen here: Cancel in that case, otherwise OK.
				// Setting DialogResult closes a modal dialog.
				this.DialogResult = this.cancel ? System.Windows.Forms.DialogResult.Cancel : System.Windows.Forms.DialogResult.OK;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.groupBoxProgress = new System.Windows.Forms.GroupBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(6, 19);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(359, 23);
            this.progressBar.TabIndex = 0;
            // 
            // groupBoxProgress
            // 
            this.groupBoxProgress.Controls.Add(this.progressBar);
            this.groupBoxProgress.Location = new System.Drawing.Point(12, 12);
            this.groupBoxProgress.Name = "groupBoxProgress";
            this.groupBoxProgress.Size = new System.Drawing.Size(371, 52);
            this.groupBoxProgress.TabIndex = 1;
            this.groupBoxProgress.TabStop = false;
            this.groupBoxProgress.Text = "Cancel action";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(157, 81);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(81, 22);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormTimer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 115);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTimer";
            this.Text = "Cancel Action";
            this.Load += new System.EventHandler(this.FormTimer_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTimer_FormClosing);
            this.groupBoxProgress.ResumeLayout(false);
            this.ResumeLayout(false);
		}
	}
}
