/*
 * Tests for the random-fill task pane and add-in, each run through the Host helper: open the pane,
 * set its controls, call Generate on a range, then check cell values and the dialog texts
 * collected in h.Dialogs. Dialog answers are queued with h.Answer before the step that shows the
 * dialog. The last-but-one test uses Combinations directly without a host, and the last one checks
 * the ribbon button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.AddIns.xlRandomFill;
using Xunit;
using ComboBox = AddinExpress.AddIns.AdxControls.ComboBox;
using Spinner = AddinExpress.AddIns.AdxControls.Spinner;
using Table = AddinExpress.AddIns.AdxControls.Table;
using Excel = Microsoft.Office.Interop.Excel;

namespace xlRandomFill.Tests
{
	/// <summary>
	/// The rules, branches and error paths that the jobs rest on.
	/// </summary>
	public class RuleTests
	{
		[Fact]
		public void SpinnersParseTypedTextAndClamp()
		{
			Host.Run(h =>
			{
				TaskPaneRandomFill pane = h.Open();
				Spinner real = pane.spinnerToReal;
				// The leading zero is dropped, so "05" reads as 5.
				real.Text = "05";
				Assert.Equal(5m, real.Value);
				real.Text = "1.25";
				// The third decimal leaves the value at 1.25.
				real.Text = "1.253";
				Assert.Equal(1.25m, real.Value);
				real.Text = "";
				Assert.Equal(0m, real.Value);
				real.Text = "-";
				Assert.Equal(0m, real.Value);
				// A value above the range clamps to the spinner's Maximum, not to the typed
				// number.
				real.Text = "9999999999";
				Assert.Equal(real.Maximum, real.Value);

				// The int spinner clamps to int.MaxValue, so text past Int32 never overflows.
				pane.spinnerToInt.Text = "99999999999";
				Assert.Equal(int.MaxValue, pane.spinnerToInt.Value);
			});
		}

		[Fact]
		public void DateSpansWithoutTheWantedDaysWarnAndFillNothing()
		{
			Host.Run(h =>
			{
				TaskPaneRandomFill pane = h.Open();
				h.Expand("expandablePanelDate");
				pane.checkBoxWorkday.Checked = true;
				pane.checkBoxWeekend.Checked = false;
				// 6 and 7 January 2024 are a Saturday and a Sunday, so a workdays-only span has no
				// candidate dates.
				pane.dateFrom.Value = new DateTime(2024, 1, 6);
				pane.dateTo.Value = new DateTime(2024, 1, 7);
				h.Generate("A1:A3");
				Assert.Contains(h.Dialogs, d => d.Contains("Workdays dates excluded"));

				pane.checkBoxWeekend.Checked = true;
				pane.checkBoxWorkday.Checked = false;
				// 8 to 12 January 2024 run Monday to Friday, so a weekend-only span is empty too.
				pane.dateFrom.Value = new DateTime(2024, 1, 8);
				pane.dateTo.Value = new DateTime(2024, 1, 12);
				h.Generate("A1:A3");
				Assert.Contains(h.Dialogs, d => d.Contains("Weekend dates excluded"));
				// A1 stays empty, so the warning stops the fill.
				Assert.Null(h.Cell("A1"));
			});
		}

		[Fact]
		public void UniqueFillsDrawnFromWideSpansRepeatNothing()
		{
			Host.Run(h =>
			{
				TaskPaneRandomFill pane = h.Open();
				pane.spinnerFromInt.Value = 1;
				pane.spinnerToInt.Value = 1000;
				pane.checkBoxUniqueValuesInt.Checked = true;
				// 40 unique draws from 1..1000 are possible, so all 40 cells must differ.
				h.Generate("A1:A40");
				Assert.Equal(40, h.Cells("A1:A40").Distinct().Count());

				h.Expand("expandablePanelDate");
				pane.dateFrom.Value = new DateTime(2024, 1, 1);
				// 2024 has 366 days, which is more than the 40 cells in B1:B40.
				pane.dateTo.Value = new DateTime(2024, 12, 31);
				pane.checkBoxUniqueValuesDate.Checked = true;
				h.Generate("B1:B40");
				Assert.Equal(40, h.Cells("B1:B40").Distinct().Count());
			});
		}

		[Fact]
		public void ALeadingEqualsSignIsKeptAsText()
		{
			Host.Run(h =>
			{
				h.Open();
				h.Expand("expandablePanelString");
				h.Get<CheckBox>("checkBoxAZShift").Checked = false;
				h.Get<CheckBox>("checkBoxCustom").Checked = true;
				// With "=" as the only allowed character, every drawn character is an equals sign.
				h.Get<ComboBox>("comboBoxCustomCharSet").Text = "=";
				h.Get<Spinner>("spinnerLength").Value = 3;
				h.Generate("A1");
				// The expected text has an apostrophe in front, so Excel stores it as text and
				// does not read it as a formula.
				Assert.Equal("'==", h.Cell("A1"));
			});
		}

		[Fact]
		public void GenerateNeedsACharacterSourceForStrings()
		{
			Host.Run(h =>
			{
				h.Open();
				h.Expand("expandablePanelString");
				Button generate = h.Get<Button>("buttonGenerate");
				h.Get<CheckBox>("checkBoxAZShift").Checked = false;
				h.Get<CheckBox>("checkBoxCustom").Checked = true;
				// The radio is cleared and then set again, so the selection really changes before
				// the button state is read.
				h.Get<RadioButton>("radioLength").Checked = false;
				h.Get<RadioButton>("radioLength").Checked = true;
				// Length mode with an empty custom set leaves Generate disabled.
				Assert.False(generate.Enabled);
				h.Get<ComboBox>("comboBoxCustomCharSet").Text = "xyz";
				Assert.True(generate.Enabled);
				h.Get<RadioButton>("radioMask").Checked = true;
				// A mask of blanks alone disables Generate.
				h.Get<ComboBox>("comboBoxMask").Text = "  ";
				Assert.False(generate.Enabled);
				// A mask needs a character source too.
				h.Get<ComboBox>("comboBoxMask").Text = "ID-??";
				h.Get<CheckBox>("checkBoxCustom").Checked = false;
				Assert.False(generate.Enabled);
			});
		}

		[Fact]
		public void OverwritePromptCanBeCancelledOrSilenced()
		{
			Host.Run(h =>
			{
				h.Open();
				h.Sheet.get_Range("A1").Value = "keep";
				// Cancel on the overwrite prompt leaves the existing "keep" in A1.
				h.Answer(Host.Press(DialogResult.Cancel));
				h.Generate("A1:A2");
				Assert.Equal("keep", h.Cell("A1"));

				// OK with the extra flag set fills the range, and the count checked below shows
				// the prompt then stays quiet.
				h.Answer(Host.Press(DialogResult.OK, true));
				h.Generate("A1:A2");
				Assert.NotEqual("keep", h.Cell("A1"));
				int shown = h.Dialogs.Count(d => d.Contains("Overwrite"));
				h.Generate("A1:A2");
				Assert.Equal(shown, h.Dialogs.Count(d => d.Contains("Overwrite")));
			});
		}

		[Fact]
		public void LargeRangesAskFirst()
		{
			Host.Run(h =>
			{
				h.Open();
				h.Answer(Host.Press(DialogResult.Cancel));
				// A1:B5001 holds 2 × 5001 = 10002 cells, which is enough to raise the "long time"
				// question. Cancelling it writes nothing.
				h.Generate("A1:B5001");
				Assert.Contains(h.Dialogs, d => d.Contains("long time"));
				Assert.Null(h.Cell("A1"));
			});
		}

		[Fact]
		public void LaunchConditionsStopTheFill()
		{
			Host.Run(h =>
			{
				h.Open();
				// A protected sheet, a read-only workbook and a selection of two sheets each block
				// the fill with one dialog, three in all.
				h.Sheet.Protect();
				h.Generate("A1");
				h.Sheet.Unprotect();
				h.Excel.ActiveWorkbook.ReadOnly = true;
				h.Generate("A1");
				h.Excel.ActiveWorkbook.ReadOnly = false;
				Excel._Worksheet first = h.Sheet;
				// The new sheet is added after the first one, and Select(false) adds the first
				// sheet to the selection, so two sheets are grouped.
				h.Excel.ActiveWorkbook.Worksheets.Add(Type.Missing, first, 1, Excel.XlSheetType.xlWorksheet);
				first.Select(false);
				h.Generate("A1");
				Assert.Equal(3, h.Dialogs.Count);
				Assert.Null(first.get_Range("A1").Value);
				Assert.Null(h.Cell("A1"));
			});
		}

		[Fact]
		public void CancelledInputBoxAddsNoList()
		{
			Host.Run(h =>
			{
				h.Open();
				h.Expand("expandablePanelCustom");
				h.Answer(Host.Press(DialogResult.Cancel));
				h.Click("buttonNew");
				// The host starts with 4 custom lists, and the count is unchanged after Cancel.
				Assert.Equal(4, h.Excel.CustomListCount);
				Assert.Single(h.Dialogs);
			});
		}

		[Fact]
		public void BuiltInListsAreProtectedAndAnItemCanBeDeleted()
		{
			Host.Run(h =>
			{
				h.Excel.AddCustomList(new[] { "a", "b", "c" }, Type.Missing);
				h.Open();
				h.Expand("expandablePanelCustom");
				Table tree = h.Get<Table>("treeCustomList");
				Button delete = h.Get<Button>("buttonDelete");
				// Nodes 0 to 3 are the built-in lists, and node 4 is the list added above.
				tree.Nodes[3].Focused = true;
				Assert.False(delete.Enabled);
				tree.Nodes[0].Nodes[1].Focused = true;
				Assert.False(delete.Enabled);

				tree.Nodes[4].Nodes[1].Focused = true;
				Assert.True(delete.Enabled);
				delete.PerformClick();
				// Excel custom lists are numbered from 1, so tree node 4 is list 5. After "b" is
				// deleted, the focus moves to "a".
				Assert.Equal(new[] { "a", "c" }, ((Array)h.Excel.GetCustomListContents(5)).Cast<string>());
				Assert.Equal("a", tree.FocusedNode.Text);
			});
		}

		[Fact]
		public void SheetNamesTooLongOrWithForbiddenCharactersAreRefused()
		{
			Host.Run(h =>
			{
				// "/" and ":" are not allowed in Excel sheet names, and 32 characters is over the
				// 31-character limit.
				h.Excel.AddCustomList(new[] { "ok", "x/y" }, Type.Missing);
				h.Excel.AddCustomList(new[] { new string('n', 32) }, Type.Missing);
				h.Excel.AddCustomList(new[] { "9:00", "10:00" }, Type.Missing);
				h.Open();
				h.Expand("expandablePanelCustom");
				Table tree = h.Get<Table>("treeCustomList");
				ToolStripMenuItem create = h.Get<ToolStripMenuItem>("contextCreate");
				tree.Nodes[4].Focused = true;
				create.PerformClick();
				tree.Nodes[5].Focused = true;
				create.PerformClick();
				tree.Nodes[6].Focused = true;
				create.PerformClick();
				Assert.Equal(3, h.Dialogs.Count(d => d.Contains("Custom List")));
				// All three requests are refused, so the workbook keeps its single sheet.
				Assert.Equal(1, h.Excel.ActiveWorkbook.Worksheets.Count);
			});
		}

		[Fact]
		public void CombinationsOfTwoComeInOrder()
		{
			string v = "ABCD";
			Combinations combinations = new Combinations(ref v, 2, 4);
			List<string> all = Host.All(combinations);
			// Choosing 2 from 4 letters gives 6 pairs, listed in lexicographic order.
			Assert.Equal(new[] { "AB", "AC", "AD", "BC", "BD", "CD" }, all);
		}

		[Fact]
		public void RibbonButtonIsDisabledWithNoWorkbook()
		{
			Host.Run(h =>
			{
				h.Excel.Workbooks.Add();
				h.Excel.ActiveWorkbook.Close();
				// One workbook is still open, so the button stays enabled. Closing the last one
				// disables it.
				Assert.True(h.Button.Enabled);
				h.Excel.ActiveWorkbook.Close();
				Assert.False(h.Button.Enabled);
			});
		}
	}
}
