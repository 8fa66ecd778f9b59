using System;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace AddinExpress.AddIns.XL
{
	[ComVisible(false)]
	public static class adxWorksheetUtils
	{
		/// <summary>
		/// True for a worksheet; false for a chart sheet, anything else or null.
		/// </summary>
		public static bool IsWorksheet(object sheet)
		{
			return sheet is Excel._Worksheet;
		}
	}
}
