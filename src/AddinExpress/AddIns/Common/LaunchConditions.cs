using System;
using System.Drawing;
using System.Runtime.InteropServices;
using AddinExpress.AddIns.Templates.Localization;
using AddinExpress.AddIns.XL;
using Excel = Microsoft.Office.Interop.Excel;

namespace AddinExpress.AddIns.Common
{
	/// <summary>
	/// Checks that a command may act on a range now, warning about the first condition that fails.
	/// </summary>
	[ComVisible(false)]
	public static class LaunchConditions
	{
		public enum lcKind
		{
			OwnerActives,
			OwnerCells,
			xlRangeProtected,
			xlFileProtected,
			xlFileReadOnly,
			SheetMultiselect,
			xlCellEditMode
		}

		public enum CheckResult
		{
			OK,
			Cancel
		}

		/// <summary>
		/// Checks the kinds in the order given; the first that fails is shown as a warning and
		/// gives Cancel.
		/// </summary>
		public static CheckResult Check(Icon icon, string caption, lcKind[] kinds, Excel.Range target)
		{
			Excel._Worksheet sheet = target.Worksheet;
			Excel._Workbook book = sheet.Parent as Excel._Workbook;
			try
			{
				foreach (lcKind kind in kinds)
				{
					string warning = failure(kind, target, sheet, book);
					if (warning != null)
					{
						Messages.ShowWarning(icon, warning, caption);
						return CheckResult.Cancel;
					}
				}
				return CheckResult.OK;
			}
			finally
			{
				adxUtils.ReleaseComObject(book);
				adxUtils.ReleaseComObject(sheet);
			}
		}

		/// <summary>
		/// The warning for a condition that fails, null for one that holds.
		/// </summary>
		private static string failure(lcKind kind, Excel.Range target, Excel._Worksheet sheet, Excel._Workbook book)
		{
			Excel._Application app = adxExcelUtils.Application.excelApp;
			switch (kind)
			{
				case lcKind.OwnerActives:
					return Object.Equals(sheet, app.ActiveSheet) ? null : messages.lcOwnerActives;
				case lcKind.OwnerCells:
					return adxRangeUtils.CellsCount(target) > 0 ? null : messages.lcOwnerCells;
				case lcKind.xlRangeProtected:
					// Locked is true or false when all cells agree, null when they are mixed.
					return !sheet.ProtectContents || false.Equals(target.Locked) ? null : messages.lcRangeProtected;
				case lcKind.xlFileProtected:
					return !book.ProtectStructure ? null : messages.lcFileProtected;
				case lcKind.xlFileReadOnly:
					return !book.ReadOnly ? null : messages.lcFileReadOnly;
				case lcKind.SheetMultiselect:
					return app.ActiveWindow.SelectedSheets.Count <= 1 ? null : messages.lcSheetMultiselect;
				case lcKind.xlCellEditMode:
					return app.Ready ? null : messages.lcCellEditMode;
			}
			return null;
		}
	}
}
