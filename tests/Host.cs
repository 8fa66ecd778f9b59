using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;
using AddinExpress.AddIns.xlRandomFill;
using Microsoft.Win32;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace xlRandomFill.Tests
{
	/// <summary>
	/// Starts the add-in as the example host does, on one UI thread with a message loop, and
	/// answers the modal dialogs it shows, in order, the way a user would.
	/// </summary>
	public class Host
	{
		private static Control ui;
		private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
		private readonly HashSet<Form> answered = new HashSet<Form>();
		private readonly Dictionary<Form, DateTime> progress = new Dictionary<Form, DateTime>();

		public Excel.Application Excel;
		public AddinModule Module;
		public TaskPaneRandomFill Pane;
		/// <summary>
		/// The text of each dialog shown so far.
		/// </summary>
		public readonly List<string> Dialogs = new List<string>();

		/// <summary>
		/// Runs the test on the UI thread with a cleared settings key, a new Excel with one
		/// workbook and the add-in connected.
		/// </summary>
		public static void Run(Action<Host> test)
		{
			if (ui == null)
			{
				ManualResetEvent ready = new ManualResetEvent(false);
				Thread thread = new Thread(() =>
				{
					ui = new Control();
					ui.CreateControl();
					ready.Set();
					Application.Run();
				});
				thread.IsBackground = true;
				thread.SetApartmentState(ApartmentState.STA);
				thread.Start();
				ready.WaitOne();
			}
			Exception error = null;
			ui.Invoke(new MethodInvoker(() =>
			{
				Host host = new Host();
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 30 };
				timer.Tick += (s, e) => host.answer();
				timer.Start();
				try
				{
					test(host);
				}
				catch (Exception e)
				{
					error = e;
				}
				finally
				{
					timer.Dispose();
					foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
						form.Dispose();
				}
			}));
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		private Host()
		{
			Registry.CurrentUser.DeleteSubKeyTree(AddinManager.OptionsKey, false);
			this.Excel = new Excel.Application();
			this.Excel.Workbooks.Add();
			this.Module = new AddinModule();
			this.Module.OnConnection(this.Excel);
			this.Module.OnStartupComplete();
		}

		/// <summary>
		/// Every combination, from the first on.
		/// </summary>
		public static List<string> All(Combinations combinations)
		{
			List<string> all = new List<string>();
			object[] one;
			bool more = combinations.FirstCombination(out one);
			all.Add(string.Concat(one));
			while (more)
			{
				more = combinations.NextCombination(out one);
				all.Add(string.Concat(one));
			}
			return all;
		}

		public ADXRibbonButton Button
		{
			get { return this.Module.Components.OfType<ADXRibbonButton>().Single(); }
		}

		public Excel._Worksheet Sheet
		{
			get { return (Excel._Worksheet)this.Excel.ActiveSheet; }
		}

		/// <summary>
		/// Presses the ribbon button and returns the pane it shows.
		/// </summary>
		public TaskPaneRandomFill Open()
		{
			this.Button.PerformClick();
			this.Pane = (TaskPaneRandomFill)AddinManager.Getinstance().TaskPaneItem.TaskPaneInstance;
			Application.DoEvents();
			return this.Pane;
		}

		/// <summary>
		/// A control of the pane by its field name.
		/// </summary>
		public T Get<T>(string name)
		{
			return (T)typeof(TaskPaneRandomFill).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(this.Pane);
		}

		/// <summary>
		/// Presses keys in the pane.
		/// </summary>
		public bool Key(Keys keys)
		{
			Message msg = Message.Create(this.Pane.Handle, 0x100, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero);
			return (bool)typeof(TaskPaneRandomFill).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this.Pane, new object[] { msg, keys });
		}

		public void Click(string button)
		{
			this.Get<Button>(button).PerformClick();
		}

		public void Expand(string panel)
		{
			this.Get<AddinExpress.AddIns.AdxControls.ExpandablePanel>(panel).Expanded = true;
		}

		/// <summary>
		/// Types the range address and presses Generate.
		/// </summary>
		public void Generate(string address)
		{
			this.Pane.textBoxRange.Text = address;
			this.Click("buttonGenerate");
		}

		public object Cell(string address)
		{
			return this.Sheet.get_Range(address).Value;
		}

		public object[] Cells(string address)
		{
			object value = this.Sheet.get_Range(address).Value;
			return value is Array ? ((Array)value).Cast<object>().ToArray() : new[] { value };
		}

		/// <summary>
		/// Queues the answers to the next dialogs, in order; a dialog with no queued answer gets
		/// its first button (OK).
		/// </summary>
		public void Answer(params Action<Form>[] answers)
		{
			foreach (Action<Form> a in answers)
				this.answers.Enqueue(a);
		}

		public static Action<Form> Press(DialogResult result, bool check = false)
		{
			return form =>
			{
				foreach (CheckBox box in form.Controls.OfType<CheckBox>())
					box.Checked = check;
				form.Controls.OfType<Button>().First(b => b.DialogResult == result).PerformClick();
			};
		}

		public static Action<Form> Type(string text)
		{
			return form =>
			{
				form.Controls.OfType<TextBox>().Single().Text = text;
				form.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
			};
		}

		private void answer()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
			{
				// A progress dialog still up after 20 seconds is cancelled, so a fill that spins fails.
				bool progressing = form.Controls.OfType<ProgressBar>().Any();
				if (progressing && !this.progress.ContainsKey(form))
					this.progress[form] = DateTime.Now;
				else if (progressing && DateTime.Now - this.progress[form] > TimeSpan.FromSeconds(20))
					form.CancelButton.PerformClick();
				if (!form.Modal || !form.Visible || this.answered.Contains(form) || progressing)
					continue;
				this.answered.Add(form);
				this.Dialogs.Add(string.Join(" ", new[] { form.Text }.Concat(form.Controls.OfType<Label>().Select(l => l.Text))));
				(this.answers.Count > 0 ? this.answers.Dequeue() : f => f.Controls.OfType<Button>().First().PerformClick())(form);
			}
		}
	}
}
