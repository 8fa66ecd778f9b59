using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AddinExpress.AddIns.XL
{
	/// <summary>
	/// The control that hosts a task pane in Excel's window.
	/// </summary>
	[ComVisible(false)]
	public class ExcelPaneContainer : UserControl
	{
	}
}
