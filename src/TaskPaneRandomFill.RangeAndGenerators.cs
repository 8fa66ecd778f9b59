/*
 * Picks the target range, checks the settings before a fill run, and builds the pools of values
 * the fill draws from. Range choice goes through Excel's InputBox in range mode, placed under a
 * pane control, and the chosen address ends up in the range text box; the usedRangeAddress
 * property and the focus handlers keep that box and the excelEventsDisabled flag in step with
 * Excel's selection. onButtonGenerate_Click runs its checks in order, stops at the first one that
 * fails or is cancelled, and then hands fillRange to a progress dialog with a number chosen by the
 * expanded panel. The generators fill the shared fValues list, generateCustomList fills ValuesList
 * from the tree's focused nodes, and generateBaseString builds the character pool from the checked
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using AddinExpress.XL;
using AddinExpress.AddIns.Windows;
using AddinExpress.AddIns.XL;
using AddinExpress.AddIns.Templates;
using AddinExpress.AddIns.Common;
using AddinExpress.AddIns.Templates.CustomControls;
using AddinExpress.AddIns.AdxControls;

namespace AddinExpress.AddIns.xlRandomFill
{
	public partial class TaskPaneRandomFill : ADXExcelTaskPane
	{
		/// <summary>
		/// Returns false only when the user cancels, which InputBox reports as Boolean false; a
		/// chosen range rewrites aRangeAddress with its local address, or with an empty string when
		/// it has no cells, and still returns true; any other InputBox result throws the localized
		/// input-box warning.
		/// </summary>
		private bool showRangeSelectDialog(ref string aRangeAddress, Control aUnderControl, string aMessageText, bool aExternalAddress, bool aSelectCurrentRegion)
		{
			bool result = true;

			// When asked, the current selection is first expanded with AutoExpandRange_DataManager
			// so the box opens prefilled with that block; a failure here is logged and rethrown
			// with the localized ProtectedSheet message.
			if (aSelectCurrentRegion && this.ExcelApp.Selection is Excel.Range)
				try 
				{
					aRangeAddress = adxRangeUtils.GetLocalAddress(adxRangeUtils.AutoExpandRange_DataManager(this.ExcelApp.Selection as Excel.Range), true, false);
				}
				catch (System.Exception e)
				{
					AddinManager.Logger.AddException("showRangeSelectDialog()", e);
					throw new Exception(Templates.Localization.messages.ProtectedSheet);
				}

			NativeMethods.RECT rectangle = new NativeMethods.RECT();
			this.calcPosition(aUnderControl, ref rectangle);

			// The focused window is saved and the pane disabled while the modal box is open; the
			// finally restores both even when InputBox throws, so the pane is never left disabled.
			IntPtr handle = NativeMethods.GetFocus(); 
			this.Enabled = false;

			object tmpResult = null;
			try
			{
				// Type 8 makes Excel return a Range object for the user's pick, and the rectangle
				// computed from aUnderControl places the box beside that control.
				tmpResult = this.ExcelApp.InputBox(aMessageText, xlRandomFill.Localization.strings.ProductNameShort, aRangeAddress, rectangle.Left, rectangle.Top, Type.Missing, Type.Missing, 0x8);
			}
			finally
			{
				this.Enabled = true;
				NativeMethods.SetFocus(handle);
			}
			
			if (tmpResult is Excel.Range)
			{
				Excel.Range range = tmpResult as Excel.Range;
				if(range != null)
				{
					try
					{
						if (adxRangeUtils.CellsCount(range) == 0)
						{
							aRangeAddress = "";
							return result;
						}
						aRangeAddress = adxRangeUtils.GetLocalAddress(range);
					}
					finally
					{
						// The finally releases the COM range on every path, including the early
						// return for an empty range.
						if(range != null)
							adxUtils.ReleaseComObject(range);
					}
				}
			}
			else if ((tmpResult is Boolean) && ((bool)tmpResult == false))
				result = false;
			else
				throw new Exception(Templates.Localization.messages.WarningInputBoxFailed);

			return result;
		}

		/// <summary>
		/// Expands the current selection, selects the expanded block in Excel and shows its address
		/// in the text box; nothing happens when the selection is not a range.
		/// </summary>
		private void setSelectExpandRange()
		{
			Excel.Range range = this.ExcelApp.Selection as Excel.Range;

			if (range != null)
			{
				try
				{
					range = adxRangeUtils.AutoExpandRange_DataManager(range);
					adxRangeUtils.RangeSelect(range);
					this.textBoxRange.RangeAddress = adxRangeUtils.GetLocalAddress(range);
				}
				finally
				{
					adxUtils.ReleaseComObject(range);
				}
			}
		}

		private void onTextBoxRange_ButtonClick(object sender, EventArgs e)
		{
			this.doSelectRangeButtonClick();
		}

		/// <summary>
		/// Starts from the text in editRangeControl and picks the prompt by rangeCustomList. After
		/// a confirmed pick it selects the returned address in Excel and returns true.
		/// rangeCustomList is cleared in a finally only on that confirmed path, so a cancel leaves
		/// it set. Any exception is logged, shown as a warning, and the method returns false.
		/// </summary>
		private bool doSelectRangeButtonClick()
		{
			bool result = false;
			string range = this.editRangeControl.Text;

			string sText = string.Empty;
			if (rangeCustomList)
			{
				sText = "Select the cells you want to add to the new custom list, maximum 400 cells. \r\n Besides cells in text format, you can add cells containing numbers and dates.";
			}
			else
				sText = xlRandomFill.Localization.messages.InputBox;
			
			bool extAddress = true;
			bool aSelectCurrentRegion = true;

			try
			{
				bool isOk = this.showRangeSelectDialog(ref range, this.editRangeControl, sText, extAddress, aSelectCurrentRegion);
				if (isOk)
				{
					try
					{
                        AddinManager.Getinstance().enableTaskPane = true;
						new AddinExpress.AddIns.Common.RangeTextParser(range).SelectRange();
						result = true;
					}
					finally
					{
						rangeCustomList = false;
					}
				}
			}
			catch (System.Exception e)
			{
				AddinManager.Logger.AddException("doSelectRangeButtonClick()", e);
				Messages.ShowWarning(AddinImages.random_generator_all_16_64, e.Message, xlRandomFill.Localization.strings.ProductNameShort);
			}
			
			return result;
		}

		/// <summary>
		/// The setter keeps only the part after the last '!': "Sheet1!A1:B5" has its '!' at index
		/// 6, Remove(0, 7) leaves "A1:B5". A '!' at index 0 is kept because the test needs index
		/// &gt; 0. The text box is only overwritten while it lacks focus, so it never replaces what
		/// the user is typing.
		/// </summary>
		private string usedRangeAddress
		{
			get
			{
				return fUsedRangeAddress;
			}
			set
			{
				fUsedRangeAddress = value;

				int index = fUsedRangeAddress.LastIndexOf('!');
				if (index > 0)
				{
					fUsedRangeAddress = fUsedRangeAddress.Remove(0, index + 1);
				}

				if (!this.textBoxRange.Focused)
				{
					this.textBoxRange.RangeAddress = fUsedRangeAddress;
				}
			}
		}

		private void onTextBoxRange_LostFocus(object sender, EventArgs e)
		{
			excelEventsDisabled = false;
		}

		/// <summary>
		/// excelEventsDisabled is set while the range box has focus and is cleared again by the
		/// LostFocus and Leave handlers.
		/// </summary>
		private void onTextBoxRange_GotFocus(object sender, EventArgs e)
		{
			excelEventsDisabled = true;
		}


		/// <summary>
		/// On leaving the box, the shown address is resynced with whatever Excel currently has
		/// selected.
		/// </summary>
		private void onTextBoxRange_Leave(object sender, EventArgs e)
		{
			excelEventsDisabled = false;

			object tmpSelection = this.ExcelApp.Selection;
			if (tmpSelection != null && tmpSelection is Excel.Range)
			{
				usedRangeAddress = adxRangeUtils.GetLocalAddress(tmpSelection as Excel.Range);
			}
		}

		/// <summary>
		/// Checks run in order: date-filter sanity, parsing the typed address, launch conditions,
		/// the overwrite prompt, then the size prompt. An exception in any of them shows the
		/// invalid-range warning and stops. The licence check below only warns and does not stop
		/// the run. Statistics and the marketing notice follow even when no panel is expanded and
		/// nothing runs.
		/// </summary>
		private void onButtonGenerate_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.expandablePanelDate.Expanded)
				{
					// Workdays-only with no workday in the span, such as a Saturday to Sunday
					// range, is refused before any work; the next check does the same for
					// weekends-only.
					if (checkBoxWorkday.Checked && !checkBoxWeekend.Checked && !checkGenerateDate(dateFrom.Value, dateTo.Value, false))
					{
						Messages.ShowWarning(AddinImages.random_generator_all_16_64, xlRandomFill.Localization.messages.msgNoWorkdays, 
							xlRandomFill.Localization.strings.ProductNameShort);
						return;
					}
					
					if (!checkBoxWorkday.Checked && checkBoxWeekend.Checked && !checkGenerateDate(dateFrom.Value, dateTo.Value, true))
					{
						Messages.ShowWarning(AddinImages.random_generator_all_16_64, xlRandomFill.Localization.messages.msgNoWeekends, 
							xlRandomFill.Localization.strings.ProductNameShort);
						return;
					}
				}

				Excel.Range target = null;
				try
				{
					target = adxRangeUtils.RangeByAddressLocal(this.textBoxRange.Text);

					if (LaunchConditions.Check(AddinImages.random_generator_all_16_64, xlRandomFill.Localization.strings.ProductNameShort,
								new LaunchConditions.lcKind[] { LaunchConditions.lcKind.OwnerActives, LaunchConditions.lcKind.OwnerCells,
								LaunchConditions.lcKind.xlRangeProtected, LaunchConditions.lcKind.xlFileProtected, LaunchConditions.lcKind.xlFileReadOnly,
								LaunchConditions.lcKind.SheetMultiselect, LaunchConditions.lcKind.xlCellEditMode }, target) == LaunchConditions.CheckResult.Cancel)
						return;

					// The overwrite prompt appears only when the target holds values and the
					// stored don't-show flag is off; the checkbox state is written back in the
					// finally even when the user cancels.
					adxRegistry Reg = new adxRegistry();
					bool boolDontShow = Reg.CheckDonotShow;
					if (!adxRangeUtils.IsEmptyValuesRange(target) && !boolDontShow)
					{
						try
						{
							if (Messages.ShowInformation(AddinImages.random_generator_all_16_64, xlRandomFill.Localization.messages.msgOverwriteDestinationData,
								xlRandomFill.Localization.strings.ProductNameShort, MessageBoxButtons.OKCancel, xlRandomFill.Localization.ui.chDontShow, ref boolDontShow) 
								== DialogResult.Cancel)
							{
								return;
							}
						}
						finally
						{
							Reg.CheckDonotShow = boolDontShow;
						}
					}
					// Targets of more than 10000 cells get a confirm-or-cancel prompt about
					// processing time.
					if (adxRangeUtils.CellsCount(target) > 10000)
					{
						if (Messages.ShowInformation(AddinImages.random_generator_all_16_64, xlRandomFill.Localization.messages.msgLongTimeProcess, xlRandomFill.Localization.strings.ProductNameShort, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
						{
							return;
						}
					}
				}
				finally
				{
					// Releases the parsed target on every path above, including each early return.
					if (target != null)
						adxUtils.ReleaseComObject(target);
				}
			}
			catch (System.Exception ex)
			{
				AddinManager.Logger.AddException("onButtonGenerate_Click()", ex);
				Messages.ShowWarning(AddinImages.random_generator_all_16_64, Templates.Localization.messages.WarningSelectValidRange,
							xlRandomFill.Localization.strings.ProductNameShort);
				return;
			}

			using (AdxThreadInfo info = new AdxThreadInfo(Consts.GetThreadInfoProperties()))
			{
				// Warns when the licence object exists but is neither activated nor has trial days
				// left; execution goes on to the fill regardless.
				if ((info.AppObject != null) && !(info.ActivatedVersion || (info.TrialDays > 0)))
				{
					Messages.ShowWarning(AddinImages.random_generator_all_16_64, Templates.Localization.messages.TrialExpired,
						xlRandomFill.Localization.strings.ProductNameShort);
				}
			}

			// Only the first expanded panel in this order runs, each passing its own number to the
			// progress dialog.
			if (this.expandablePanelInteger.Expanded)
			{
				ProgressForm.DialogExecuteThread(new ProgressMethod(fillRange),
					true, 10, xlRandomFill.Localization.strings.ProductNameShort);
			}
			else if (this.expandablePanelReal.Expanded)
			{
				ProgressForm.DialogExecuteThread(new ProgressMethod(fillRange),
					true, 20, xlRandomFill.Localization.strings.ProductNameShort);
			}
			else if (this.expandablePanelDate.Expanded)
			{
				ProgressForm.DialogExecuteThread(new ProgressMethod(fillRange),
					true, 30, xlRandomFill.Localization.strings.ProductNameShort);
			}
			else if (this.expandablePanelBoolean.Expanded)
			{
				ProgressForm.DialogExecuteThread(new ProgressMethod(fillRange),
					true, 50, xlRandomFill.Localization.strings.ProductNameShort);
			}
			else if (this.expandablePanelCustom.Expanded)
			{
				ProgressForm.DialogExecuteThread(new ProgressMethod(fillRange),
					true, 60, xlRandomFill.Localization.strings.ProductNameShort);
			}
			else if (this.expandablePanelString.Expanded)
			{
				ProgressForm.DialogExecuteThread(new ProgressMethod(fillRange),
					true, 80, xlRandomFill.Localization.strings.ProductNameShort);
			}

			global::AddIns.Templates.Statistic.Statistic.Increase(global::AddIns.Templates.Statistic.Addin.RandomFill, global::AddIns.Templates.Statistic.IncreaseType.Key);
			AddinManager.ShowMarketingNoticeIfNeeded();
		}


		/// <summary>
		/// Fills fValues with distinct integers between the bounds, swapped when given reversed.
		/// When the span is at most twice the count, every integer in it is added in order: bounds
		/// 1 and 10 with count 5 give span 9 ≤ 10, so all ten values 1..10 are added. Larger spans
		/// are sampled at random, rejecting repeats, until the count is reached or the run is
		/// cancelled.
		/// </summary>
		private void generateInteger(int MinValue, int MaxValue, int ValuesCount, ProgressValueArgs e)
		{
			//liczby 32 bitowe
			CenterSpace.Free.MersenneTwister mt = new CenterSpace.Free.MersenneTwister((int)DateTime.Now.Ticks);

			fValues.Clear();
			int min = MinValue;
			int max = MaxValue;

			if (MinValue > MaxValue)
			{
				min = MaxValue;
				max = MinValue;
			}

			// Both bounds widen to long before subtracting, so a span such as int.MinValue to
			// int.MaxValue cannot overflow.
			if (Convert.ToInt64(max) - Convert.ToInt64(min) <= (ValuesCount * 2))
				for (long i = min; i <= max; i++)
				{
					this.fValues.Add(i);
					if (e.Cancel)
						break;
				}
			else
				while (this.fValues.Count < ValuesCount)
				{
					int tmp = mt.Next(min, max);
					// Duplicates are rejected with a linear IndexOf scan, so each draw costs more
					// as the list grows.
					if (this.fValues.IndexOf(tmp) == -1)
						this.fValues.Add(tmp);

					if (e.Cancel)
						break;
				}
				
		}

		/// <summary>
		/// Draws distinct doubles as Min + NextDouble × (Max − Min): bounds 2 and 5 with a draw of
		/// 0.5 give 3.5. Reversed bounds still land between them because the span turns negative.
		/// Equal bounds add one value and then stop.
		/// </summary>
		private void generateFloat(Double MinValue, Double MaxValue, int AValuesCount, ProgressValueArgs e)
		{
			//double
			CenterSpace.Free.MersenneTwister mt = new CenterSpace.Free.MersenneTwister((int)DateTime.Now.Ticks);
			this.fValues.Clear();

			while (fValues.Count < AValuesCount)
			{
				Double tmp = MinValue + (mt.NextDouble() * (MaxValue - MinValue));
				if (fValues.IndexOf(tmp) < 0)
					fValues.Add(tmp);

				if (MaxValue - MinValue == 0)
					break;
				if (e.Cancel)
					break;
			}
		}
		
		/// <summary>
		/// Saturday and Sunday pass only with CheckedWeekend, Monday to Friday only with
		/// CheckedWorkday; with both false no day passes.
		/// </summary>
		private bool checkDayOfWeek(DateTime Value, bool CheckedWeekend, bool CheckedWorkday)
		{
			bool Res = false;

			switch (Value.DayOfWeek)
			{
				case DayOfWeek.Sunday:
					if (CheckedWeekend)
						Res = true;
					break;
				case DayOfWeek.Monday:
					if (CheckedWorkday)
						Res = true;
					break;
				case DayOfWeek.Tuesday:
					if (CheckedWorkday)
						Res = true;
					break;
				case DayOfWeek.Thursday:
					if (CheckedWorkday)
						Res = true;
					break;
				case DayOfWeek.Wednesday:
					if (CheckedWorkday)
						Res = true;
					break;
				case DayOfWeek.Friday:
					if (CheckedWorkday)
						Res = true;
					break;
				case DayOfWeek.Saturday:
					if (CheckedWeekend)
						Res = true;
					break;
			}
			return Res;
		}

		/// <summary>
		/// Walks every day from the earlier to the later date inclusive and returns true at the
		/// first weekend day when checkWeekend is true, or the first workday when false. Saturday
		/// to Sunday with checkWeekend false checks two weekend days and returns false.
		/// </summary>
		private bool checkGenerateDate(DateTime minValue, DateTime maxValue, bool checkWeekend)
		{
			DateTime dateDown = minValue;
			DateTime dateUp = maxValue;
			if (minValue > maxValue)
			{
				dateDown = maxValue;
				dateUp = minValue;
			}

			// Days counts whole days only; the time-of-day part is dropped.
			int days = dateUp.Subtract(dateDown).Days;

			DateTime tmpDate = dateDown;
			for(int i = 0; i <= days; i++)
			{
				if (checkDayOfWeek(tmpDate, checkWeekend, !checkWeekend))
					return true;

				tmpDate = tmpDate.AddDays(1);
			}

			return false;
		}

		/// <summary>
		/// Collects distinct short date strings that pass the day filter, then moves them into
		/// fValues in random order, so fValues ends up holding strings formatted by the current
		/// culture, not DateTime values.
		/// </summary>
		private void generateDate(DateTime MinValue, DateTime MaxValue, int AValuesCount, ProgressValueArgs e)
		{
			CenterSpace.Free.MersenneTwister mt = new CenterSpace.Free.MersenneTwister((int)DateTime.Now.Ticks);
			this.fValues.Clear();

			List<string> lstDate = new List<string>();

			DateTime dateDown = MinValue;
			DateTime dateUp = MaxValue;
			if (MinValue > MaxValue)
			{
				dateDown = MaxValue;
				dateUp = MinValue;
			}

			int days = dateUp.Subtract(dateDown).Days;

			DateTime tmpDate = dateDown;
			// Same choice as for integers: a day span up to twice the requested count (seven times
			// when only weekend days count, two in each week) is walked day by day, keeping only
			// days that pass the workday/weekend filter; larger spans are sampled at random.
			if (days <= (AValuesCount * (this.checkBoxWorkday.Checked ? 2 : 7)))
				for (int i = 0; i <= days; i++)
				{
					if (checkDayOfWeek(tmpDate, this.checkBoxWeekend.Checked, this.checkBoxWorkday.Checked))
						lstDate.Add(tmpDate.ToShortDateString());

					tmpDate = tmpDate.AddDays(1);
					if (e.Cancel)
						break;
				}
			else
				while (lstDate.Count < AValuesCount)
				{
					// Random picks use OLE Automation day numbers; duplicates are judged on the
					// date string, so two times on the same day count once.
					tmpDate = DateTime.FromOADate(rndRangeDate(mt, dateDown.ToOADate(), dateUp.ToOADate()));
					if (checkDayOfWeek(tmpDate, this.checkBoxWeekend.Checked, this.checkBoxWorkday.Checked))
					{
						if (lstDate.IndexOf(tmpDate.ToShortDateString()) == -1)
						{
							lstDate.Add(tmpDate.ToShortDateString());
						}
					}

					if (e.Cancel)
						break;
				}

			// Each pass moves one entry from a random index into fValues and removes it from
			// lstDate; a cancel stops the move and leaves the remaining dates out.
			while (lstDate.Count > 0)
			{
				int ind = mt.Next(lstDate.Count - 1);
				this.fValues.Add(lstDate[ind]);
				lstDate.RemoveAt(ind);

				if (e.Cancel)
					break;
			}
		}

		/// <summary>
		/// Builds a candidate as a random whole-day offset plus the lower bound's whole part plus a
		/// positive fraction, redrawing until it lies within the bounds. For 45000.25 to 45002.5
		/// the +1 makes the offset span count both end days starting at 45000, and a candidate like
		/// 45000.1 is drawn again. Equal bounds return at once, and reversed bounds are handled the
		/// same way with the roles swapped.
		/// </summary>
		private double rndRangeDate(CenterSpace.Free.MersenneTwister mt, double AFrom, double ATo)
		{
			double result = AFrom;

			if (AFrom == ATo)
				return AFrom;
			else if (AFrom > ATo)
			{
				result = mt.Next(Convert.ToInt32(Math.Truncate(AFrom)) - Convert.ToInt32(Math.Truncate(ATo)) + 1) +
					Convert.ToInt32(Math.Truncate(ATo)) + mt.NextDoublePositive();
				while (result < ATo || result > AFrom)
					result = mt.Next(Convert.ToInt32(Math.Truncate(AFrom)) - Convert.ToInt32(Math.Truncate(ATo)) + 1) +
						Convert.ToInt32(Math.Truncate(ATo)) + mt.NextDoublePositive();
			}
			else
			{
				result = mt.Next(Convert.ToInt32(Math.Truncate(ATo)) - Convert.ToInt32(Math.Truncate(AFrom)) + 1) +
					Convert.ToInt32(Math.Truncate(AFrom)) + mt.NextDoublePositive();
				while (result > ATo || result < AFrom)
					result = mt.Next(Convert.ToInt32(Math.Truncate(ATo)) - Convert.ToInt32(Math.Truncate(AFrom)) + 1) +
						Convert.ToInt32(Math.Truncate(AFrom)) + mt.NextDoublePositive();
			}

			return result;
		}
		
		/// <summary>
		/// Rebuilds the tree from Excel's custom lists, one parent per list with a child per item,
		/// the parent named by joining its items with ", ". One counter numbers the whole tree,
		/// children before their parent: a three-item list gives children 0 to 2 and parent 3, and
		/// the next list starts at 4. Lists that fail to read are logged and skipped without using
		/// IDs. The node to focus is found by ID when parent is true, otherwise nodeID is a child
		/// index in the last list.
		/// </summary>
		private void getCustomListContent(int nodeID, bool parent)
		{
			treeCustomList.BeginLoadNodes();
			try
			{
				TableNode node = null;
				treeCustomList.Nodes.Clear();
				int i = 0;

				for (int j = 1; j <= ExcelApp.CustomListCount; j++)
				{
					Array values = null;
					try
					{
						values = ExcelApp.GetCustomListContents(j) as Array;
					}
					catch(Exception ex)
					{
						AddinManager.Logger.AddException("getCustomListContent()", ex);
						values = null;
					}

					string name = string.Empty;

					if (values != null)
					{
						TableNode parentNode = treeCustomList.Nodes.Add();

						foreach (object Obj in values)
						{
							TableNode childNode = parentNode.Nodes.Add(Obj.ToString());
							childNode.SetValue(this.tableColumnName, Obj.ToString());
							childNode.SetValue(this.tableColumnID, i++);

							//nazwa node'a jako wyliczenie mozliwości 
							if (name == string.Empty)
								name = Obj.ToString();
							else
								name = name + ", " + Obj.ToString();
						}

						parentNode.SetValue(this.tableColumnName, name);
						parentNode.SetValue(this.tableColumnID, i++);
					}
				}

				//zaznaczenie nodow, ktore dodane zostaly ostatnio do konrketnych list w Excelu
				if (parent)
					node = treeCustomList.FindNode(this.tableColumnID, nodeID);
				else
					node = treeCustomList.LastNode.Nodes[nodeID];

				if (node != null)
				{
					node.Focused = true;
					setButtonsState(node);
				}

				treeCustomList.CollapseAll();
			}
			finally
			{
				// EndLoadNodes runs in the finally so the tree leaves load mode even when reading
				// a list throws.
				treeCustomList.EndLoadNodes();
			}
		}

		/// <summary>
		/// ValuesList gets every item of each list that is focused itself or has a focused child,
		/// read from column 0; several lists can contribute, and repeated items are kept.
		/// </summary>
		private void generateCustomList()
		{
			//tworzenie listy wartosci do wygenerowania

			ValuesList.Clear();
			for (int i = 0; i <= treeCustomList.Nodes.Count - 1; i++)
			{
				TableNode node = treeCustomList.Nodes[i];

				//jesli zaznaczono liste - bierz wszystko
				if (node.Focused)
				{
					for (int n = 0; n <= node.Nodes.Count - 1; n++)
					{
						ValuesList.Add(node.Nodes[n].GetValue(0).ToString());
					}
				}
				else
				{
					//jesli nie zaznaczono listę, sprawdź czy ktorys element z listy jest zaznaczony
					bool nodeExist = false;
					for (int n = 0; n <= node.Nodes.Count - 1; n++)
					{
						if (node.Nodes[n].Focused)
						{
							nodeExist = true;
							break;
						}
					}

					if (nodeExist)
					{
						for (int n = 0; n <= node.Nodes.Count - 1; n++)
						{
							ValuesList.Add(node.Nodes[n].GetValue(0).ToString());
						}
					}
				}
			}
		}

		/// <summary>
		/// Unknown text goes to the top of each history; with more than 10 entries the last is
		/// dropped first, so a list holds at most 11. Text already present is left where it is.
		/// </summary>
		private void storeStringComboItems()
		{
			if (comboBoxMask.Items.IndexOf(this.comboBoxMask.Text) == -1)
			{
				if (this.comboBoxMask.Items.Count > 10)
					this.comboBoxMask.Items.RemoveAt(this.comboBoxMask.Items.Count - 1);
				this.comboBoxMask.Items.Insert(0, this.comboBoxMask.Text);
			}
			if (comboBoxCustomCharSet.Items.IndexOf(this.comboBoxCustomCharSet.Text) == -1)
			{
				if (this.comboBoxCustomCharSet.Items.Count > 10)
					this.comboBoxCustomCharSet.Items.RemoveAt(this.comboBoxCustomCharSet.Items.Count - 1);
				this.comboBoxCustomCharSet.Items.Insert(0, this.comboBoxCustomCharSet.Text);
			}
		}

		/// <summary>
		/// Joins the checked character sets in a fixed order, with the custom text appended as
		/// typed; with nothing checked the result is empty.
		/// </summary>
		private string generateBaseString()
		{
			string result = string.Empty;
			
			if (checkBoxAZ.Checked)
				result = result + Consts.arrayaz;
			if (this.checkBoxAZShift.Checked)
				result = result + Consts.arrayAZ_Shift;
			if (this.checkBoxSymbol.Checked)
				result = result + Consts.arraySymbols;
			if (this.checkBoxSpace.Checked)
				result = result + Consts.arraySpace;
			if (this.checkBoxDigits.Checked)
				result = result + Consts.arrayDigits;
			if (this.checkBoxCustom.Checked)
				result = result + this.comboBoxCustomCharSet.Text;
			if (this.checkBoxHexadecimal.Checked)
				result = result + Consts.arrayHex;

			return result;
		}

	}
}
