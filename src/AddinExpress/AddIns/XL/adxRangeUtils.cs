using System;
using System.Runtime.InteropServices;
using AddinExpress.AddIns.Common;
using Excel = Microsoft.Office.Interop.Excel;

namespace AddinExpress.AddIns.XL
{
	[ComVisible(false)]
	public static class adxRangeUtils
	{
		/// <summary>
		/// The range of the active sheet at an A1 address such as "A1:B3" or "A1:B2,D1:D3"; throws
		/// when the text is no address or the active sheet is no worksheet.
		/// </summary>
		public static Excel.Range RangeByAddressA1(string address)
		{
			Excel._Worksheet sheet = (Excel._Worksheet)adxExcelUtils.Application.ActiveSheet;
			try
			{
				return sheet.get_Range(address);
			}
			finally
			{
				adxUtils.ReleaseComObject(sheet);
			}
		}

		/// <summary>
		/// The range at an address as GetLocalAddress writes it, which is the A1 form.
		/// </summary>
		public static Excel.Range RangeByAddressLocal(string address)
		{
			return RangeByAddressA1(address);
		}

		/// <summary>
		/// The address as the range box shows it: "A1:B3", areas joined by ",", no sheet.
		/// </summary>
		public static string GetLocalAddress(Excel.Range range)
		{
			return GetLocalAddress(range, false, false);
		}

		/// <summary>
		/// With external, the address starts with the quoted sheet name, "'Sheet1'!A1:B3";
		/// with absolute, rows and columns get "$".
		/// </summary>
		public static string GetLocalAddress(Excel.Range range, bool external, bool absolute)
		{
			string address = range.get_Address(absolute, absolute);
			if (!external)
				return address;
			Excel._Worksheet sheet = range.Worksheet;
			string name = "'" + sheet.Name.Replace("'", "''") + "'";
			adxUtils.ReleaseComObject(sheet);
			return name + "!" + address;
		}

		/// <summary>
		/// Cells of all areas; long, since a whole sheet holds more than Int32 can count.
		/// </summary>
		public static long CellsCount(Excel.Range range)
		{
			long count = 0;
			Excel.Areas areas = range.Areas;
			for (int i = 1; i <= areas.Count; i++)
			{
				Excel.Range area = areas[i];
				count += (long)RowsCount(area) * ColumnsCount(area);
				adxUtils.ReleaseComObject(area);
			}
			adxUtils.ReleaseComObject(areas);
			return count;
		}

		/// <summary>
		/// Rows of the first area.
		/// </summary>
		public static int RowsCount(Excel.Range range)
		{
			Excel.Range rows = range.Rows;
			int count = rows.Count;
			adxUtils.ReleaseComObject(rows);
			return count;
		}

		/// <summary>
		/// Columns of the first area.
		/// </summary>
		public static int ColumnsCount(Excel.Range range)
		{
			Excel.Range columns = range.Columns;
			int count = columns.Count;
			adxUtils.ReleaseComObject(columns);
			return count;
		}

		public static int RangeAreasCount(Excel.Range range)
		{
			Excel.Areas areas = range.Areas;
			int count = areas.Count;
			adxUtils.ReleaseComObject(areas);
			return count;
		}

		/// <summary>
		/// A single cell grows to the block of data around it (its current region); a range of
		/// more cells is what the user chose and stays as it is.
		/// </summary>
		public static Excel.Range AutoExpandRange_DataManager(Excel.Range range)
		{
			return CellsCount(range) == 1 ? range.CurrentRegion : range;
		}

		public static void RangeSelect(Excel.Range range)
		{
			range.Select();
		}

		/// <summary>
		/// True when no cell of any area holds a value: each is null or "".
		/// </summary>
		public static bool IsEmptyValuesRange(Excel.Range range)
		{
			Excel.Areas areas = range.Areas;
			try
			{
				for (int i = 1; i <= areas.Count; i++)
				{
					Excel.Range area = areas[i];
					object value = area.Value;
					adxUtils.ReleaseComObject(area);
					object[,] values = value as object[,];
					if (values == null)
						values = new object[,] { { value } };
					foreach (object cell in values)
						if (cell != null && !"".Equals(cell))
							return false;
				}
				return true;
			}
			finally
			{
				adxUtils.ReleaseComObject(areas);
			}
		}
	}
}
