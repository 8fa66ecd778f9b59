using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace AddinExpress.AddIns.Common
{
	[ComVisible(false)]
	public delegate void ProgressMethod(ProgressValueArgs e);

	/// <summary>
	/// What the worker method and the progress dialog share. The worker writes, the dialog reads
	/// on its timer, so no control is touched from the worker thread.
	/// </summary>
	[ComVisible(false)]
	public class ProgressValueArgs
	{
		private volatile int maxValue = 100;
		private volatile int position;
		private volatile string text = String.Empty;
		private volatile bool cancel;
		private readonly object dataObj;

		internal ProgressValueArgs(object dataObj)
		{
			this.dataObj = dataObj;
		}

		public object DataObj
		{
			get { return this.dataObj; }
		}

		public int MaxValue
		{
			get { return this.maxValue; }
			set { this.maxValue = value; }
		}

		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		/// <summary>
		/// Set when the user clicks Cancel; the method is expected to return soon after.
		/// </summary>
		public bool Cancel
		{
			get { return this.cancel; }
			set { this.cancel = value; }
		}

		internal int Position
		{
			get { return this.position; }
		}

		public void UpdatePosition(int position)
		{
			this.position = position;
		}
	}

	/// <summary>
	/// A modal progress dialog that runs a method on a worker thread and closes when it returns.
	/// </summary>
	[ComVisible(false)]
	public class ProgressForm : Form
	{
		private readonly ProgressValueArgs args;
		private readonly ProgressMethod method;
		private readonly Label label = new Label();
		private readonly ProgressBar progressBar = new ProgressBar();
		private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		private volatile bool done;

		private ProgressForm(ProgressMethod method, bool canCancel, object dataObj, string caption)
		{
			this.method = method;
			this.args = new ProgressValueArgs(dataObj);
			this.Text = caption;
			this.Font = SystemFonts.MessageBoxFont;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(360, 98);

			this.label.SetBounds(12, 12, 336, 18);
			this.progressBar.SetBounds(12, 34, 336, 18);
			Button cancel = new Button();
			cancel.Text = DialogResult.Cancel.ToString();
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Enabled = canCancel;
			cancel.SetBounds(273, 63, 75, 23);
			this.CancelButton = cancel;
			this.Controls.AddRange(new Control[] { this.label, this.progressBar, cancel });

			this.timer.Interval = 100;
			this.timer.Tick += this.onTimer_Tick;
		}

		/// <summary>
		/// Shows the dialog and, once it is on screen, runs method(e) on a worker thread, with
		/// dataObj in e.DataObj. Returns when the method has returned and the dialog has closed.
		/// </summary>
		public static void DialogExecuteThread(ProgressMethod method, bool canCancel, object dataObj, string caption)
		{
			using (ProgressForm form = new ProgressForm(method, canCancel, dataObj, caption))
			{
				form.ShowDialog();
			}
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			this.timer.Start();
			Thread worker = new Thread(this.run);
			worker.IsBackground = true;
			worker.Start();
		}

		private void run()
		{
			try
			{
				this.method(this.args);
			}
			catch (Exception e)
			{
				// The method reports its own failures; anything it lets through must not end the
				// process, as an exception on a worker thread would.
				Trace.WriteLine("Progress method failed: " + e);
			}
			finally
			{
				this.done = true;
			}
		}

		private void onTimer_Tick(object sender, EventArgs e)
		{
			this.label.Text = this.args.Text;
			this.progressBar.Maximum = Math.Max(this.args.MaxValue, 1);
			this.progressBar.Value = Math.Max(0, Math.Min(this.args.Position, this.progressBar.Maximum));
			if (this.done)
			{
				this.timer.Stop();
				this.Close();
			}
		}

		/// <summary>
		/// Cancel (or any other close) only asks the method to stop; the dialog stays until the
		/// method has returned.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (!this.done)
			{
				this.args.Cancel = true;
				e.Cancel = true;
			}
			base.OnFormClosing(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
