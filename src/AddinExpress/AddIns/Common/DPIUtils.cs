using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AddinExpress.AddIns.Windows;

namespace AddinExpress.AddIns.Common
{
	[ComVisible(false)]
	public static class DPIUtils
	{
		private static readonly int dpi = screenDpi();

		/// <summary>
		/// Gap in pixels between a stretched editor and the right edge of its panel.
		/// </summary>
		public static int DefaultPanelRightIndent
		{
			get { return GetSizeFromDpiInt(8); }
		}

		/// <summary>
		/// Turns a size in pixels at 96 DPI into pixels at the screen's DPI: 16 stays 16 at 96 DPI
		/// and becomes 24 at 144 DPI.
		/// </summary>
		public static int GetSizeFromDpiInt(int size)
		{
			return size * dpi / 96;
		}

		/// <summary>
		/// Scales the locations and sizes of the control's children, and of theirs when recursive
		/// is set. A container that WinForms already scales by DPI is left alone, or it would be
		/// scaled twice.
		/// </summary>
		public static void RelocateDPIManually(Control control, bool recursive)
		{
			ContainerControl container = control as ContainerControl;
			if (dpi == 96 || (container != null && container.AutoScaleMode == AutoScaleMode.Dpi))
				return;
			foreach (Control child in control.Controls)
			{
				child.Location = new Point(GetSizeFromDpiInt(child.Left), GetSizeFromDpiInt(child.Top));
				child.Size = new Size(GetSizeFromDpiInt(child.Width), GetSizeFromDpiInt(child.Height));
				if (recursive)
					RelocateDPIManually(child, true);
			}
		}

		/// <summary>
		/// Windows XP (5.1, and 5.2 for its 64-bit edition) lacks Segoe UI, and its stand-in font
		/// draws larger, so the font is one point smaller there. Other systems are left alone.
		/// </summary>
		public static void DecreaseFontSize4XP(Control control)
		{
			Version os = Environment.OSVersion.Version;
			if (Environment.OSVersion.Platform != PlatformID.Win32NT || os.Major != 5 || os.Minor < 1)
				return;
			control.Font = new Font(control.Font.FontFamily, control.Font.Size - 1, control.Font.Style);
		}

		private static int screenDpi()
		{
			IntPtr hdc = NativeMethods.GetDC(IntPtr.Zero);
			try
			{
				return (int)NativeMethods.GetDeviceCaps(hdc, NativeMethods.DeviceCap.LOGPIXELSX);
			}
			finally
			{
				NativeMethods.ReleaseDC(IntPtr.Zero, hdc);
			}
		}
	}
}
