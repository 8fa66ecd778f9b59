/*
 * Each Fact hands a lambda to Host.Run, which runs it on the shared UI thread with a new Excel,
 * one workbook, the add-in connected and the settings key cleared. The lambda sets the pane's
 * controls either directly or through Host.Get by field name, types a range and presses Generate,
 * then reads the cells back and checks them. Host's timer answers any dialog the step raises, and
 * it records the dialog's text in h.Dialogs. The last test checks Combinations on its own, without
 * Host.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComboBox = AddinExpress.AddIns.AdxControls.ComboBox;
using ExpandablePanel = AddinExpress.AddIns.AdxControls.ExpandablePanel;
using Spinner = AddinExpress.AddIns.AdxControls.Spinner;
using Table = AddinExpress.AddIns.AdxControls.Table;
using AddinExpress.AddIns.xlRandomFill;
using AddinExpress.XL;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace xlRandomFill.Tests
{
	/// <summary>
	/// One test for each job of the add-in, worked through the pane as a user does.
	/// </summary>
	public class JobTests
	{
		[Fact]
		public void RibbonButtonOpensThePaneWithSavedSettingsWhileAWorksheetIsInAnOpenWindow()
		{
			Host.Run(h =>
			{
				// These settings are written before Open, so the assertions below can tell the
				// pane's restored values from its defaults. Host.Run had deleted the key before
				// this point.
				new adxRegistry { IntegerContainer = false, RealContainer = true, fromFloat = 2.5m };
				TaskPaneRandomFill pane = h.Open();
				Assert.True(pane.Visible);
				Assert.True(h.Get<ExpandablePanel>("expandablePanelReal").Expanded);
				Assert.False(h.Get<ExpandablePanel>("expandablePanelInteger").Expanded);
				Assert.Equal(2.5m, h.Get<Spinner>("spinnerFromReal").Value);

				// The ribbon button is expected to follow the window state: it is off while the
				// only window is minimized and on again once the window is restored.
				h.Excel.ActiveWindow.WindowState = Excel.XlWindowState.xlMinimized;
				Assert.False(h.Button.Enabled);
				h.Excel.ActiveWindow.WindowState = Excel.XlWindowState.xlNormal;
				Assert.True(h.Button.Enabled);
			});
		}

		[Fact]
		public void FillsUniqueIntegersWithTheBoundsInEitherOrder()
		{
			Host.Run(h =>
			{
				TaskPaneRandomFill pane = h.Open();
				// From is higher than To, so the pane must accept the bounds in either order.
				pane.spinnerFromInt.Value = 10;
				pane.spinnerToInt.Value = 1;
				pane.checkBoxUniqueValuesInt.Checked = true;
				h.Generate("A1:B5");
				object[] values = h.Cells("A1:B5");
				Assert.All(values, v => Assert.InRange(Convert.ToInt32(v), 1, 10));
				// Ten cells filled with unique values from 1 to 10 inclusive must use each of the
				// ten values exactly once.
				Assert.Equal(10, values.Distinct().Count());
				// Host answered this dialog with its first button, because nothing was queued for
				// it.
				Assert.Contains(h.Dialogs, d => d.Contains("trial"));

				// Without Unique, each bound comes up too.
				pane.checkBoxUniqueValuesInt.Checked = false;
				// With From 2 and To 1 over 40 cells, the chance that one bound never appears is 2
				// × 0.5^40, so the check below is not flaky.
				pane.spinnerFromInt.Value = 2;
				h.Generate("C1:C40");
				Assert.Equal(new object[] { 1, 2 }, h.Cells("C1:C40").Distinct().OrderBy(v => v));
			});
		}

		[Fact]
		public void FillsUniqueReals()
		{
			Host.Run(h =>
			{
				TaskPaneRandomFill pane = h.Open();
				h.Expand("expandablePanelReal");
				// Values are decimal because the spinners hold decimals, while Excel hands the
				// cells back as double.
				h.Get<Spinner>("spinnerFromReal").Value = 1.5m;
				pane.spinnerToReal.Value = 2.5m;
				pane.checkBoxUniqueValuesReal.Checked = true;
				h.Generate("A1:A6");
				object[] values = h.Cells("A1:A6");
				Assert.All(values, v => Assert.InRange((double)v, 1.5, 2.5));
				Assert.Equal(6, values.Distinct().Count());
			});
		}

		[Fact]
		public void FillsWorkdaysOnlyWhenWeekendIsUnchecked()
		{
			Host.Run(h =>
			{
				TaskPaneRandomFill pane = h.Open();
				h.Expand("expandablePanelDate");
				pane.dateFrom.Value = new DateTime(2024, 1, 1);
				pane.dateTo.Value = new DateTime(2024, 3, 31);
				pane.checkBoxWorkday.Checked = false;
				Assert.True(pane.checkBoxWeekend.Checked);
				// The order matters. Unchecking Workday alone is expected to re-check Weekend, so
				// Workday is checked before Weekend is cleared.
				pane.checkBoxWorkday.Checked = true;
				pane.checkBoxWeekend.Checked = false;
				h.Generate("A1:A8");
				// The date cells come back as strings.
				DateTime[] dates = h.Cells("A1:A8").Select(v => DateTime.Parse((string)v)).ToArray();
				Assert.All(dates, d => Assert.InRange(d, new DateTime(2024, 1, 1), new DateTime(2024, 3, 31)));
				Assert.DoesNotContain(dates, d => d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday);

				// Weekend days only: January has 8 of them for 10 cells, and each cell gets one.
				pane.checkBoxWeekend.Checked = true;
				// Weekend is checked before Workday is cleared, so the two boxes are never both
				// off.
				pane.checkBoxWorkday.Checked = false;
				pane.dateTo.Value = new DateTime(2024, 1, 31);
				h.Generate("B1:B10");
				dates = h.Cells("B1:B10").Select(v => DateTime.Parse((string)v)).ToArray();
				// January 2024 has 8 weekend days (6, 7, 13, 14, 20, 21, 27, 28). Ten cells
				// without Unique therefore allows repeats.
				Assert.All(dates, d => Assert.True(d.Month == 1 && (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday)));
			});
		}

		[Fact]
		public void UniqueBooleansGiveOneOfEachThenEmptyCells()
		{
			Host.Run(h =>
			{
				TaskPaneRandomFill pane = h.Open();
				h.Expand("expandablePanelBoolean");
				h.Get<ComboBox>("comboBoxBoolean").SelectedIndex = 1;
				pane.checkBoxUniqueValuesBool.Checked = true;
				h.Generate("A1:A4");
				object[] values = h.Cells("A1:A4");
				// Unique booleans can give only two distinct values, so the first two cells hold
				// one of each in either order and the remaining cells stay empty.
				Assert.Equal(new[] { "NO", "YES" }, values.Take(2).Cast<string>().OrderBy(v => v));
				Assert.Equal(new object[] { null, null }, values.Skip(2));

				// Without Unique, NO and YES come up about as often.
				pane.checkBoxUniqueValuesBool.Checked = false;
				h.Generate("B1:B600");
				// Over 600 fair draws the expected count is 300 with a standard deviation of about
				// 12, so 250 to 350 is roughly four deviations either way.
				Assert.InRange(h.Cells("B1:B600").Count(v => (string)v == "NO"), 250, 350);
			});
		}

		[Fact]
		public void FillsTheItemsOfTheFocusedCustomList()
		{
			Host.Run(h =>
			{
				h.Open();
				h.Expand("expandablePanelCustom");
				h.Get<Table>("treeCustomList").Nodes[3].Focused = true;
				h.Get<CheckBox>("checkBoxUniqueValuesCustomList").Checked = true;
				h.Generate("A1:A12");
				// MonthNames has 13 entries, and the last is empty in 12-month calendars, so only
				// the first 12 are kept.
				string[] months = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.MonthNames.Take(12).ToArray();
				// Both sides are sorted because a unique fill puts the items in any order.
				Assert.Equal(months.OrderBy(m => m), h.Cells("A1:A12").Cast<string>().OrderBy(m => m));
			});
		}

		[Fact]
		public void FillsStringsByMaskAndKeepsTheMaskHistory()
		{
			Host.Run(h =>
			{
				h.Open();
				h.Expand("expandablePanelString");
				foreach (string box in new[] { "checkBoxAZ", "checkBoxAZShift", "checkBoxSymbol", "checkBoxSpace", "checkBoxHexadecimal", "checkBoxCustom", "checkBoxDigits" })
					h.Get<CheckBox>(box).Checked = false;
				// With every character set cleared, Generate is expected to be disabled.
				Assert.False(h.Get<Button>("buttonGenerate").Enabled);
				h.Get<CheckBox>("checkBoxDigits").Checked = true;
				h.Get<RadioButton>("radioMask").Checked = true;
				h.Get<ComboBox>("comboBoxMask").Text = "ID-??";
				h.Generate("A1:A3");
				// Digits is the only set left checked, so each ? in the mask must become a digit.
				Assert.All(h.Cells("A1:A3"), v => Assert.Matches(@"^ID-\d\d$", (string)v));
				Assert.Equal("@", h.Sheet.get_Range("A1").NumberFormat);
				// Closing the pane's window is the step after which the mask history is expected
				// to be stored, and a fresh adxRegistry reads it back.
				h.Pane.TopLevelControl.FindForm().Close();
				Assert.Contains("ID-??", new adxRegistry().edMaskList);
			});
		}

		[Fact]
		public void InvalidRangeTextWarnsAndFillsNothing()
		{
			Host.Run(h =>
			{
				h.Open();
				h.Generate("not a range");
				Assert.Contains(h.Dialogs, d => d.Contains("valid range"));
				// The invalid address must leave the sheet untouched.
				Assert.Null(h.Cell("A1"));
			});
		}

		[Fact]
		public void NewListFromCellsChosenInTheInputBoxThenDeleted()
		{
			Host.Run(h =>
			{
				h.Open();
				h.Expand("expandablePanelCustom");
				h.Sheet.get_Range("B1:B3").Value = new object[,] { { "red" }, { "green" }, { "blue" } };
				// The answer must be queued before the click, because the input box opens during
				// the click. Type puts B1:B3 into the dialog's only text box and presses OK.
				h.Answer(Host.Type("B1:B3"));
				h.Click("buttonNew");
				// Excel starts here with four lists, so the new one is number 5 in Excel and node
				// 4 in the zero-based tree.
				Assert.Equal(5, h.Excel.CustomListCount);
				Assert.Equal(new[] { "red", "green", "blue" }, ((Array)h.Excel.GetCustomListContents(5)).Cast<string>());

				Table tree = h.Get<Table>("treeCustomList");
				tree.Nodes[4].Focused = true;
				h.Answer(Host.Press(DialogResult.OK));
				h.Click("buttonDelete");
				Assert.Equal(4, h.Excel.CustomListCount);
				// The delete confirmation is expected to quote the list's items joined by commas.
				Assert.Contains(h.Dialogs, d => d.Contains("\"red, green, blue\""));
			});
		}

		[Fact]
		public void CreatesWorksheetsNamedAfterTheListItems()
		{
			Host.Run(h =>
			{
				// These two lists become nodes 4 and 5 of the tree.
				h.Excel.AddCustomList(new[] { "North", "South" }, Type.Missing);
				h.Excel.AddCustomList(new[] { new string('n', 31) }, Type.Missing);
				h.Open();
				h.Expand("expandablePanelCustom");
				h.Get<Table>("treeCustomList").Nodes[4].Focused = true;
				h.Get<ToolStripMenuItem>("contextCreate").PerformClick();
				Assert.Equal(new[] { "Sheet1", "South", "North" }, h.Excel.ActiveWorkbook.Worksheets.Cast<Excel._Worksheet>().Select(s => s.Name));

				// Made again, a name of 31 characters is cut to make room for the number.
				h.Get<Table>("treeCustomList").Nodes[5].Focused = true;
				h.Get<ToolStripMenuItem>("contextCreate").PerformClick();
				// The second Create collides with the 31-character name. 28 characters plus "(1)"
				// makes 31 again, which is Excel's limit for a sheet name.
				h.Get<ToolStripMenuItem>("contextCreate").PerformClick();
				Assert.Contains(new string('n', 28) + "(1)", h.Excel.ActiveWorkbook.Worksheets.Cast<Excel._Worksheet>().Select(s => s.Name));
			});
		}

		[Fact]
		public void RangeBoxFollowsTheSelectionAndEnterTakesIt()
		{
			Host.Run(h =>
			{
				TaskPaneRandomFill pane = h.Open();
				h.Sheet.get_Range("C3:D4").Select();
				Assert.Equal("C3:D4", pane.textBoxRange.Text);

				// While the box's inner text box has focus, typed text must survive a selection
				// change.
				pane.textBoxRange.InnerTextBox.Focus();
				pane.textBoxRange.Text = "E5";
				h.Sheet.get_Range("B2").Select();
				Assert.Equal("E5", pane.textBoxRange.Text);
				// Return is expected to be handled (true) and to replace the typed text with the
				// current selection.
				Assert.True(h.Key(Keys.Return));
				Assert.Equal("B2", pane.textBoxRange.Text);
			});
		}

		[Fact]
		public void SettingsAreSavedWhenThePaneIsHiddenAndRestoredInTheNextPane()
		{
			Host.Run(h =>
			{
				TaskPaneRandomFill pane = h.Open();
				pane.spinnerFromInt.Value = 7;
				h.Get<CheckBox>("checkBoxSymbol").Checked = true;
				h.Expand("expandablePanelString");
				// Strings by length, with the mask box empty, put an empty entry into the mask history.
				h.Generate("A1");
				pane.TopLevelControl.FindForm().Close();
				Assert.False(pane.TopLevelControl.Visible);

				// A new workbook is added so that Open builds a new pane. Host.Get then reads from
				// that pane, because Open sets h.Pane.
				h.Excel.Workbooks.Add();
				TaskPaneRandomFill next = h.Open();
				Assert.NotSame(pane, next);
				Assert.Equal(7, next.spinnerFromInt.Value);
				Assert.True(h.Get<CheckBox>("checkBoxSymbol").Checked);
				Assert.Equal(new object[] { "" }, h.Get<ComboBox>("comboBoxMask").Items.Cast<object>());
				next.TopLevelControl.FindForm().Close();
				Assert.Equal(new[] { "" }, new adxRegistry().edMaskList);
			});
		}

		[Fact]
		public void OpeningASectionClosesTheOthersAndGenerateNeedsOneOpen()
		{
			Host.Run(h =>
			{
				h.Open();
				ExpandablePanel integer = h.Get<ExpandablePanel>("expandablePanelInteger");
				ExpandablePanel date = h.Get<ExpandablePanel>("expandablePanelDate");
				// A panel's first Button is its caption, and clicking it toggles the panel.
				Func<ExpandablePanel, Button> caption = p => p.Controls.OfType<Button>().First();
				caption(date).PerformClick();
				Assert.True(date.Expanded);
				Assert.False(integer.Expanded);
				caption(date).PerformClick();
				Assert.False(date.Expanded);
				// Collapsing the only open section leaves nothing to generate.
				Assert.False(h.Get<Button>("buttonGenerate").Enabled);
			});
		}

		[Fact]
		public void F1OpensTheHelpPageWithTheHostVersion()
		{
			Host.Run(h =>
			{
				// This machine has no browser, so the page that F1 asks for is reported in the trace.
				StringWriter trace = new StringWriter();
				// The listener captures the URL that F1 writes to the trace; it is expected to
				// carry Excel's version.
				Trace.Listeners.Add(new TextWriterTraceListener(trace));
				h.Open();
				Assert.True(h.Key(Keys.F1));
				Trace.Flush();
				Assert.Contains("help.php?version=16.0", trace.ToString());
			});
		}

		[Fact]
		public void HostEventsCloseDisableResizeAndFilterKeys()
		{
			Host.Run(h =>
			{
				TaskPaneRandomFill pane = h.Open();
				Form window = pane.TopLevelControl.FindForm();

				window.Width = 300;
				// Narrowing the window to 300 must not shrink the pane below 350.
				Assert.True(pane.Width >= 350);

				// Opening the sections makes the windows of their controls.
				h.Expand("expandablePanelCustom");
				h.Expand("expandablePanelString");
				// Cell edit mode is expected to disable New, and leaving it re-enables New.
				h.Excel.EditCell(true);
				Assert.False(h.Get<Button>("buttonNew").Enabled);
				h.Excel.EditCell(false);
				Assert.True(h.Get<Button>("buttonNew").Enabled);
				// The focused built-in list can't be deleted, and the unchecked custom set stays off.
				Assert.False(h.Get<Button>("buttonDelete").Enabled);
				Assert.False(h.Get<ComboBox>("comboBoxCustomCharSet").Enabled);

				// The handler keeps only the last action raised, and the raw values are compared
				// as ints.
				ADXKeyFilterAction action = ADXKeyFilterAction.None;
				pane.ADXKeyFilter += (s, e) => action = e.Action;
				h.Key(Keys.Control | Keys.F);
				Assert.Equal(3, (int)action);
				h.Key(Keys.G);
				Assert.Equal(48, (int)action);

				// The flag is set before closing so the assertion below shows that closing the
				// window clears it.
				AddinManager.Getinstance().enableTaskPane = true;
				window.Close();
				Assert.False(window.Visible);
				Assert.False(AddinManager.Getinstance().enableTaskPane);
			});
		}

		[Fact]
		public void CombinationsEnumerateEveryMOfN()
		{
			string v = "ABCDEF";
			// The call takes 4 of the 6 letters. All walks the combinations until NextCombination
			// returns false and keeps the last one too.
			Combinations combinations = new Combinations(ref v, 4, 6);
			List<string> all = Host.All(combinations);
			// C(6,4) = 15, and Distinct confirms that none repeats.
			Assert.Equal(15, all.Distinct().Count());
			Assert.Contains("BCEF", all);
		}
	}
}
