using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AddinExpress.AddIns.Common
{
	[ComVisible(false)]
	public static class adxUtils
	{
		/// <summary>
		/// A pane lives in the host's window, which WinForms never counts as active, so its tooltips
		/// show only with ShowAlways. They are made in InitializeComponent, after this call, so the
		/// pane's ToolTip fields are set once its handle exists.
		/// </summary>
		public static void Fix9728ToShowToolTip(Control control)
		{
			control.HandleCreated += (sender, e) =>
			{
				foreach (FieldInfo field in control.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					ToolTip tip = field.GetValue(control) as ToolTip;
					if (tip != null)
						tip.ShowAlways = true;
				}
			};
		}

		/// <summary>
		/// Releases a runtime callable wrapper; null and plain .NET objects are left alone, since
		/// Marshal.ReleaseComObject throws on them.
		/// </summary>
		public static void ReleaseComObject(object obj)
		{
			if (obj != null && Marshal.IsComObject(obj))
				Marshal.ReleaseComObject(obj);
		}
	}
}
