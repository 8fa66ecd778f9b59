// Stand-in for the add-in framework that loads the add-in into Excel (namespaces AddinExpress.MSO and
// AddinExpress.XL): the module that Excel connects, its ribbon controls, Excel's application events
// and the task panes docked in Excel's window. A plain stand-in that lets the add-in's code run: the
// host (examples/ExcelHost, the tests) connects the module, presses ribbon buttons and acts as Excel's
// window does around a pane.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace AddinExpress.MSO
{
	public class ADXAddinModule : Component
	{
		/// <summary>
		/// Everything made on the module (ribbon controls, application events, task panes managers)
		/// registers here, so that the module connects it and the host can reach it.
		/// </summary>
		public readonly List<object> Components = new List<object>();

		public object HostApplication { get; private set; }

		public event EventHandler AddinInitialize;
		public event EventHandler AddinStartupComplete;
		public event EventHandler AddinBeginShutdown;

		/// <summary>
		/// Called by the host when it loads the add-in.
		/// </summary>
		public void OnConnection(object application)
		{
			this.HostApplication = application;
			foreach (object part in this.Components)
			{
				if (part is ADXExcelAppEvents)
					(part as ADXExcelAppEvents).Connect(application as Excel._Application);
				if (part is AddinExpress.XL.ADXExcelTaskPanesManager)
					(part as AddinExpress.XL.ADXExcelTaskPanesManager).Connect(application as Excel._Application);
			}
			if (this.AddinInitialize != null)
				this.AddinInitialize(this, EventArgs.Empty);
		}

		public void OnStartupComplete()
		{
			if (this.AddinStartupComplete != null)
				this.AddinStartupComplete(this, EventArgs.Empty);
		}

		public void OnDisconnection()
		{
			if (this.AddinBeginShutdown != null)
				this.AddinBeginShutdown(this, EventArgs.Empty);
			this.HostApplication = null;
		}
	}

	public interface IADXRibbonComponent
	{
		bool Enabled { get; set; }
	}

	public class ADXRibbonControl : IADXRibbonComponent
	{
		public ADXRibbonControl(ADXAddinModule module)
		{
			module.Components.Add(this);
		}

		public string Caption { get; set; }
		public string ScreenTip { get; set; }
		public string SuperTip { get; set; }
		public bool Enabled { get; set; } = true;
	}

	public class ADXRibbonTab : ADXRibbonControl
	{
		public ADXRibbonTab(ADXAddinModule module) : base(module) { }
	}

	public class ADXRibbonGroup : ADXRibbonControl
	{
		public ADXRibbonGroup(ADXAddinModule module) : base(module) { }
	}

	public class ADXRibbonMenu : ADXRibbonControl
	{
		public ADXRibbonMenu(ADXAddinModule module) : base(module) { }
	}

	public class ADXRibbonButton : ADXRibbonControl
	{
		public ADXRibbonButton(ADXAddinModule module) : base(module) { }

		public event EventHandler Click;

		/// <summary>
		/// The user presses the button in Excel's ribbon; a disabled button can't be pressed.
		/// </summary>
		public void PerformClick()
		{
			if (this.Enabled && this.Click != null)
				this.Click(this, EventArgs.Empty);
		}
	}

	public class ADXCommandBarControl
	{
		public bool Enabled { get; set; }
	}

	public delegate void ADXHostActiveObject_EventHandler(object sender, object hostObj);
	public delegate void ADXHostActiveObjectWindow_EventHandler(object sender, object hostObj, object window);

	/// <summary>
	/// Passes Excel's sheet and window events on to the add-in.
	/// </summary>
	public class ADXExcelAppEvents
	{
		public ADXExcelAppEvents(ADXAddinModule module)
		{
			module.Components.Add(this);
		}

		public event ADXHostActiveObject_EventHandler SheetActivate;
		public event ADXHostActiveObject_EventHandler SheetDeactivate;
		public event ADXHostActiveObjectWindow_EventHandler WindowActivate;
		public event ADXHostActiveObjectWindow_EventHandler WindowDeactivate;
		public event ADXHostActiveObjectWindow_EventHandler WindowResize;

		internal void Connect(Excel._Application app)
		{
			app.SheetActivate += sh => this.SheetActivate?.Invoke(this, sh);
			app.SheetDeactivate += sh => this.SheetDeactivate?.Invoke(this, sh);
			app.WindowActivate += (wb, wn) => this.WindowActivate?.Invoke(this, wb, wn);
			app.WindowDeactivate += (wb, wn) => this.WindowDeactivate?.Invoke(this, wb, wn);
			app.WindowResize += (wb, wn) => this.WindowResize?.Invoke(this, wb, wn);
		}
	}
}

namespace AddinExpress.XL
{
	using AddinExpress.MSO;

	public enum ADXRegionState { Normal, Hidden, Floating }

	[Flags]
	public enum ADXKeyFilterAction { None = 0 }

	public class ADXBeforeTaskPaneShowEventArgs : EventArgs { }
	public class ADXAfterTaskPaneShowEventArgs : EventArgs { }
	public class ADXAfterTaskPaneHideEventArgs : EventArgs { }
	public class ADXBeforeCellEditEventArgs : EventArgs { }
	public class ADXAfterCellEditEventArgs : EventArgs { }
	public class ADXCloseButtonClickEventArgs : EventArgs { }

	public class ADXKeyFilterEventArgs : EventArgs
	{
		public ADXKeyFilterEventArgs(Keys keyData)
		{
			this.KeyCode = keyData & Keys.KeyCode;
			this.Control = (keyData & Keys.Control) != 0;
			this.Alt = (keyData & Keys.Alt) != 0;
		}

		public Keys KeyCode { get; }
		public bool Control { get; }
		public bool Alt { get; }
		public ADXKeyFilterAction Action { get; set; }
	}

	public class ADXPostMessageReceivedEventArgs : EventArgs
	{
		public ADXPostMessageReceivedEventArgs(IntPtr wParam, IntPtr lParam)
		{
			this.WParam = wParam;
			this.LParam = lParam;
		}

		public IntPtr WParam { get; }
		public IntPtr LParam { get; }
	}

	public delegate void ADXBeforeTaskPaneShowEventHandler(object sender, ADXBeforeTaskPaneShowEventArgs e);
	public delegate void ADXAfterTaskPaneShowEventHandler(object sender, ADXAfterTaskPaneShowEventArgs e);
	public delegate void ADXAfterTaskPaneHideEventHandler(object sender, ADXAfterTaskPaneHideEventArgs e);
	public delegate void ADXBeforeCellEditEventHandler(object sender, ADXBeforeCellEditEventArgs e);
	public delegate void ADXAfterCellEditEventHandler(object sender, ADXAfterCellEditEventArgs e);
	public delegate void ADXKeyFilterEventHandler(object sender, ADXKeyFilterEventArgs e);
	public delegate void ADXPostMessageReceivedEventHandler(object sender, ADXPostMessageReceivedEventArgs e);
	public delegate void ADXCloseButtonClickEventHandler(object sender, ADXCloseButtonClickEventArgs e);

	/// <summary>
	/// A task pane that the framework docks in Excel's window, inside an instance of
	/// GetContainerControlType().
	/// </summary>
	public class ADXExcelTaskPane : Form
	{
		public class ADXSplitterMoveEventArgs : EventArgs
		{
			public Size NewRegionSize { get; internal set; }
			public bool Cancel { get; set; }
		}

		public delegate void ADXSplitterMoveEventHandler(object sender, ADXSplitterMoveEventArgs e);

		public event ADXBeforeTaskPaneShowEventHandler ADXBeforeTaskPaneShow;
		public event ADXAfterTaskPaneShowEventHandler ADXAfterTaskPaneShow;
		public event ADXAfterTaskPaneHideEventHandler ADXAfterTaskPaneHide;
		public event ADXBeforeCellEditEventHandler ADXBeforeCellEdit;
		public event ADXAfterCellEditEventHandler ADXAfterCellEdit;
		public event ADXKeyFilterEventHandler ADXKeyFilter;
		public event ADXPostMessageReceivedEventHandler ADXPostMessageReceived;
		public event ADXCloseButtonClickEventHandler ADXCloseButtonClick;
		public event ADXSplitterMoveEventHandler ADXSplitterMove;

		internal PaneWindow window;
		private bool shownRaised;
		private bool visibleAsked;

		/// <summary>
		/// The Excel window that the pane is docked in.
		/// </summary>
		public IntPtr HostHandle
		{
			get { return this.window != null && this.window.IsHandleCreated ? this.window.Handle : IntPtr.Zero; }
		}

		public ADXRegionState RegionState
		{
			get { return this.window != null && this.window.Visible ? ADXRegionState.Normal : ADXRegionState.Hidden; }
		}

		protected virtual Type GetContainerControlType()
		{
			return typeof(UserControl);
		}

		/// <summary>
		/// Raises ADXPostMessageReceived later, on the UI thread, as a posted window message would.
		/// </summary>
		public void ADXPostMessage(IntPtr wParam, IntPtr lParam)
		{
			this.BeginInvoke(new MethodInvoker(() => this.ADXPostMessageReceived?.Invoke(this, new ADXPostMessageReceivedEventArgs(wParam, lParam))));
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			this.ADXKeyFilter?.Invoke(this, new ADXKeyFilterEventArgs(keyData));
			return base.ProcessCmdKey(ref msg, keyData);
		}

		internal void DockIn(PaneWindow window)
		{
			this.window = window;
			Control container = (Control)Activator.CreateInstance(this.GetContainerControlType());
			container.Dock = DockStyle.Fill;
			window.Controls.Add(container);
			window.ClientSize = this.Size;
			window.Text = this.Text;
			window.Icon = this.Icon;
			this.TopLevel = false;
			this.FormBorderStyle = FormBorderStyle.None;
			this.Dock = DockStyle.Fill;
			container.Controls.Add(this);
		}

		/// <summary>
		/// Visible reads false while Excel's window is hidden, so what a handler asks for is kept.
		/// </summary>
		protected override void SetVisibleCore(bool value)
		{
			this.visibleAsked = value;
			base.SetVisibleCore(value);
		}

		internal bool BeforeShow()
		{
			// The handle is made now so that messages posted from the handlers can be delivered, after the
			// container's, so that the pane's window is made inside it and not as a top-level window.
			if (!this.IsHandleCreated)
			{
				IntPtr container = this.Parent.Handle;
				this.CreateHandle();
			}
			this.Visible = true;
			this.ADXBeforeTaskPaneShow?.Invoke(this, new ADXBeforeTaskPaneShowEventArgs());
			return this.visibleAsked;
		}

		internal void AfterShow()
		{
			if (!this.shownRaised)
			{
				// A pane inside a container is no top-level window, so WinForms would not raise Shown.
				this.shownRaised = true;
				this.OnShown(EventArgs.Empty);
			}
			this.ADXAfterTaskPaneShow?.Invoke(this, new ADXAfterTaskPaneShowEventArgs());
		}

		internal void AfterHide()
		{
			this.ADXAfterTaskPaneHide?.Invoke(this, new ADXAfterTaskPaneHideEventArgs());
		}

		internal void CloseButtonClick()
		{
			this.ADXCloseButtonClick?.Invoke(this, new ADXCloseButtonClickEventArgs());
		}

		internal void CellEdit(bool editing)
		{
			if (editing)
				this.ADXBeforeCellEdit?.Invoke(this, new ADXBeforeCellEditEventArgs());
			else
				this.ADXAfterCellEdit?.Invoke(this, new ADXAfterCellEditEventArgs());
		}

		internal bool SplitterMove(Size newSize)
		{
			ADXSplitterMoveEventArgs e = new ADXSplitterMoveEventArgs { NewRegionSize = newSize };
			this.ADXSplitterMove?.Invoke(this, e);
			return !e.Cancel;
		}
	}

	/// <summary>
	/// The part of Excel's window that holds a docked pane: its close button hides the pane, and
	/// resizing it moves the splitter between the pane and the grid.
	/// </summary>
	public class PaneWindow : Form
	{
		private readonly ADXExcelTaskPanesCollectionItem item;
		private readonly ADXExcelTaskPane pane;

		internal PaneWindow(ADXExcelTaskPanesCollectionItem item, ADXExcelTaskPane pane)
		{
			this.item = item;
			this.pane = pane;
			this.StartPosition = FormStartPosition.Manual;
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (this.Visible && width != this.Width && !this.pane.SplitterMove(new Size(width - (this.Width - this.pane.Width), this.pane.Height)))
				width = this.Width;
			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.pane.CloseButtonClick();
				this.item.Hide(this.pane);
			}
		}
	}

	/// <summary>
	/// One kind of task pane; Excel gets one instance of it per window.
	/// </summary>
	public class ADXExcelTaskPanesCollectionItem
	{
		private readonly Dictionary<object, ADXExcelTaskPane> panes = new Dictionary<object, ADXExcelTaskPane>();
		private Excel._Application app;

		public Type TaskPaneClass { get; set; }

		/// <summary>
		/// The pane of Excel's active window, or null when none was made for it yet.
		/// </summary>
		public ADXExcelTaskPane TaskPaneInstance
		{
			get
			{
				ADXExcelTaskPane pane;
				return this.app != null && this.app.ActiveWindow != null && this.panes.TryGetValue(this.app.ActiveWindow, out pane) ? pane : null;
			}
		}

		internal void Connect(Excel._Application app)
		{
			this.app = app;
			app.CellEditModeChanged += editing =>
			{
				foreach (ADXExcelTaskPane pane in this.panes.Values)
					pane.CellEdit(editing);
			};
		}

		public void ShowTaskPane()
		{
			ADXExcelTaskPane pane = this.TaskPaneInstance;
			if (pane == null)
			{
				pane = (ADXExcelTaskPane)Activator.CreateInstance(this.TaskPaneClass);
				this.panes[this.app.ActiveWindow] = pane;
				pane.DockIn(new PaneWindow(this, pane));
			}
			if (pane.BeforeShow())
			{
				pane.window.Show();
				pane.AfterShow();
			}
		}

		public void HideTaskPane()
		{
			this.Hide(this.TaskPaneInstance);
		}

		internal void Hide(ADXExcelTaskPane pane)
		{
			if (pane != null && pane.window.Visible)
			{
				pane.window.Hide();
				pane.AfterHide();
			}
		}
	}

	public class ADXExcelTaskPanesManager
	{
		public ADXExcelTaskPanesManager(ADXAddinModule module)
		{
			module.Components.Add(this);
		}

		public readonly List<ADXExcelTaskPanesCollectionItem> Items = new List<ADXExcelTaskPanesCollectionItem>();

		internal void Connect(Excel._Application app)
		{
			foreach (ADXExcelTaskPanesCollectionItem item in this.Items)
				item.Connect(app);
		}
	}
}
