using System;
using System.Windows.Forms;
using System.Threading;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	public partial class FormTimer : Form
	{
		private int timer = 5;
		private string action;
		private bool cancel;

		/// <summary>
		/// timerSeconds sets both the number of one-second ticks and the progress bar maximum.
		/// </summary>
		public FormTimer(string caption, string cancelAction, int timerSeconds)
		{
			InitializeComponent();
			this.Text = caption;
			action = cancelAction;
			timer = timerSeconds;
		}

    private FormTimer()
    {
      InitializeComponent();
    }

		private void FormTimer_Load(object sender, EventArgs e)
		{
			progressBar.Maximum = timer;
			progressBar.Value = 0;
			SetProgressText(string.Format("{0} seconds til {1} is performed", timer, action));
			// The countdown sleeps on its own thread so the dialog stays responsive; every UI
			// update goes back through Invoke.
			Thread timerThread = new Thread(new ThreadStart(this.TimerThread));
			timerThread.Priority = ThreadPriority.Normal;
			timerThread.Start();
		}

		private void SetProgressText(string text)
		{
			// InvokeRequired is required to compare the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.InvokeRequired)
			{
				this.Invoke(new StatusMessage(this.SetProgressText), new object[] { text });
			}
			else
			{
				groupBoxProgress.Text = text;
			}
		}

		private void IncrementProgressBar()
		{
			// InvokeRequired is required to compare the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(this.IncrementProgressBar));
			}
			else
			{
				// Remaining seconds are Maximum minus Value; with 5 seconds, after two ticks the
				// text reads 3.
				progressBar.Value++;
				SetProgressText(string.Format("{0} seconds until {1} is performed", progressBar.Maximum - progressBar.Value, action));
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			cancel = true;
		}

		private void TimerThread()
		{
			// Cancel is seen only between one-second ticks.
			for (int i = 0; i < timer && !cancel; i++)
			{
				Thread.Sleep(1000);
				IncrementProgressBar();
			}
			CloseForm();
		}

		private void CloseForm()
		{
			// InvokeRequired is required to compare the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(this.CloseForm));
			}
			else
			{
				// Setting DialogResult closes the modal form; OK only when the full countdown ran.
				this.DialogResult = (cancel) ? DialogResult.Cancel : DialogResult.OK;
			}
		}
	}
}
