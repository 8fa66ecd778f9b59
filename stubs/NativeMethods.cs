// Stand-in for the Win32 calls (user32, gdi32, kernel32) that the add-in makes through
// AddinExpress.AddIns.Windows.NativeMethods and AddinExpress.AddIns.Common.Windows.WinAPI. There is
// no user32 here: each call acts on the process's own WinForms windows through their handles.
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AddinExpress.AddIns.Windows
{
	public static class NativeMethods
	{
		public enum DeviceCap { LOGPIXELSX = 88, LOGPIXELSY = 90 }

		public struct RECT
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}

		/// <summary>
		/// The active window of the calling thread's windows; a worker thread has none.
		/// </summary>
		public static IntPtr GetActiveWindow()
		{
			Form form = Form.ActiveForm;
			return form != null && !form.InvokeRequired ? form.Handle : IntPtr.Zero;
		}

		/// <summary>
		/// Returns true when the window was disabled before. A window that is disabled already,
		/// through its parent too, keeps its own state, as WinForms keeps it apart from Windows'.
		/// </summary>
		public static bool EnableWindow(IntPtr hWnd, bool bEnable)
		{
			Control control = Control.FromHandle(hWnd);
			if (control == null)
				return false;
			bool wasDisabled = !control.Enabled;
			if (wasDisabled == bEnable)
				control.Enabled = bEnable;
			return wasDisabled;
		}

		public static IntPtr GetFocus()
		{
			foreach (Form form in Application.OpenForms)
			{
				Control control = focused(form);
				if (control != null)
					return control.Handle;
			}
			return IntPtr.Zero;
		}

		/// <summary>
		/// Returns the window that had the focus before.
		/// </summary>
		public static IntPtr SetFocus(IntPtr hWnd)
		{
			IntPtr old = GetFocus();
			Control control = Control.FromHandle(hWnd);
			if (control != null)
				control.Focus();
			return old;
		}

		/// <summary>
		/// Excel's windows (such as its desk, XLDESK) are none of this process's windows.
		/// </summary>
		public static IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, IntPtr lpszWindow)
		{
			return IntPtr.Zero;
		}

		public static bool GetWindowRect(IntPtr hWnd, out RECT lpRect)
		{
			Control control = Control.FromHandle(hWnd);
			Rectangle r = control == null ? Rectangle.Empty : control.Parent == null ? control.Bounds : control.Parent.RectangleToScreen(control.Bounds);
			lpRect = new RECT { Left = r.Left, Top = r.Top, Right = r.Right, Bottom = r.Bottom };
			return control != null;
		}

		/// <summary>
		/// The device context is a Graphics of the window (of the screen for IntPtr.Zero), kept
		/// until ReleaseDC.
		/// </summary>
		public static IntPtr GetDC(IntPtr hWnd)
		{
			return GCHandle.ToIntPtr(GCHandle.Alloc(Graphics.FromHwnd(hWnd)));
		}

		public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
		{
			GCHandle dc = GCHandle.FromIntPtr(hDC);
			((Graphics)dc.Target).Dispose();
			dc.Free();
			return 1;
		}

		public static int GetDeviceCaps(IntPtr hdc, DeviceCap nIndex)
		{
			Graphics g = (Graphics)GCHandle.FromIntPtr(hdc).Target;
			return (int)(nIndex == DeviceCap.LOGPIXELSX ? g.DpiX : g.DpiY);
		}

		private static Control focused(Control control)
		{
			if (control.Focused)
				return control;
			foreach (Control child in control.Controls)
			{
				Control found = focused(child);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}

namespace AddinExpress.AddIns.Common.Windows
{
	public static class WinAPI
	{
		public static int GetUserDefaultLCID()
		{
			return CultureInfo.CurrentCulture.LCID;
		}
	}
}
