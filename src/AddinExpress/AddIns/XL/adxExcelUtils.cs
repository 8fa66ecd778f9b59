using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

namespace AddinExpress.AddIns.XL
{
	[ComVisible(false)]
	public static class adxExcelUtils
	{
		/// <summary>
		/// The Excel that the add-in is connected to; set by Init.
		/// </summary>
		public static adxExcelApplication Application { get; private set; }

		/// <summary>
		/// Called by the add-in module when Excel connects it.
		/// </summary>
		public static void Init(Excel._Application app)
		{
			Application = new adxExcelApplication(app);
		}
	}

	/// <summary>
	/// Excel and what the add-in needs to know of it.
	/// </summary>
	[ComVisible(false)]
	public class adxExcelApplication
	{
		public readonly Excel._Application excelApp;

		/// <summary>
		/// The culture at connection, before anything (the pane's decimal separator, for one)
		/// changes the current culture.
		/// </summary>
		public readonly CultureInfo SystemStartupCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();

		internal adxExcelApplication(Excel._Application excelApp)
		{
			this.excelApp = excelApp;
		}

		/// <summary>
		/// The culture of Excel's user interface language, or the current culture when Excel's
		/// language is none that .NET knows.
		/// </summary>
		public CultureInfo excelCulture
		{
			get
			{
				try
				{
					return new CultureInfo(this.excelApp.LanguageSettings.get_LanguageID(Office.MsoAppLanguageID.msoLanguageIDUI));
				}
				catch (Exception)
				{
					return CultureInfo.CurrentCulture;
				}
			}
		}

		/// <summary>
		/// The version the help site is told, Excel's own: "16.0".
		/// </summary>
		public string HelpUrlOfficeVersion
		{
			get { return this.excelApp.Version; }
		}

		public string ProductName
		{
			get { return "Microsoft Excel"; }
		}

		public string ProductVersion
		{
			get { return this.excelApp.Version; }
		}

		/// <summary>
		/// Empty: the object model tells no service pack.
		/// </summary>
		public string ProductServicePack
		{
			get { return String.Empty; }
		}

		/// <summary>
		/// An add-in runs in Excel's process, so Excel is 64-bit when this process is.
		/// </summary>
		public bool Is64bit
		{
			get { return Environment.Is64BitProcess; }
		}

		public object ActiveSheet
		{
			get { return this.excelApp.ActiveSheet; }
		}

		public Excel.Workbook ActiveWorkbook
		{
			get { return this.excelApp.ActiveWorkbook; }
		}

		public Excel.Workbooks Workbooks
		{
			get { return this.excelApp.Workbooks; }
		}
	}
}
