// The host's part of a run: does what Excel does around the add-in (makes a workbook, loads the
// add-in's module, presses its ribbon button) and prints the cells and custom lists when the pane's
// window is closed.
using System;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using AddinExpress.AddIns.xlRandomFill;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Excel.Application excel = new Excel.Application();
			excel.Workbooks.Add();

			AddinModule module = new AddinModule();
			module.OnConnection(excel);
			module.OnStartupComplete();
			module.Components.OfType<ADXRibbonButton>().Single().PerformClick();
			AddinManager.Getinstance().TaskPaneItem.TaskPaneInstance.ADXAfterTaskPaneHide += (s, e) => Application.ExitThread();
			Application.Run();
			module.OnDisconnection();

			foreach (Excel.Workbook workbook in excel.Workbooks)
			{
				foreach (Excel._Worksheet sheet in workbook.Worksheets)
				{
					Excel.Range used = sheet.UsedRange;
					for (int r = 1; r <= used.Rows.Count; r++)
					{
						for (int c = 1; c <= used.Columns.Count; c++)
						{
							Excel.Range cell = (Excel.Range)used.Cells[r, c];
							if (cell.Value != null && cell.Value.ToString() != "")
								Console.WriteLine("{0}!{1} = {2}", sheet.Name, cell.get_Address(false, false), cell.Value);
						}
					}
				}
			}
			for (int i = 1; i <= excel.CustomListCount; i++)
				Console.WriteLine("List {0}: {1}", i, string.Join(", ", ((Array)excel.GetCustomListContents(i)).Cast<object>()));
		}
	}
}
