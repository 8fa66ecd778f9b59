using System;
using System.Runtime.InteropServices;
using AddinExpress.AddIns.XL;
using Excel = Microsoft.Office.Interop.Excel;

namespace AddinExpress.AddIns.Common
{
	/// <summary>
	/// Range address text as a user types it, e.g. "A1:B3" or "A1:B2,D1:D3".
	/// </summary>
	[ComVisible(false)]
	public class RangeTextParser
	{
		private readonly string address;

		public RangeTextParser(string address)
		{
			this.address = address;
		}

		/// <summary>
		/// Selects the address on the active sheet; throws when the text is no address.
		/// </summary>
		public void SelectRange()
		{
			Excel.Range range = adxRangeUtils.RangeByAddressLocal(this.address);
			try
			{
				adxRangeUtils.RangeSelect(range);
			}
			finally
			{
				adxUtils.ReleaseComObject(range);
			}
		}
	}
}
