/*
 * Handles the Excel task pane's user and host events. While the user types, it keeps numeric and
 * date inputs in range, keeps at least one day-type checkbox ticked, and lets only one expandable
 * section be open at a time. The decimal spinner handler uses getParsedValue to strip a leading
 * zero and cut decimals to two digits, then writes the cleaned value back and cancels the original
 * change. Sheet and selection events are subscribed after the pane is shown and removed after it
 * is hidden, and registrySave persists settings at that point. During a cell edit, EnableControl
 * turns the pane's controls off and restores them afterwards.
 */
using AddinExpress.XL;
using AddinExpress.AddIns.XL;
using AddinExpress.AddIns.Common;
using AddinExpress.AddIns.AdxControls;
using AddinExpress.AddIns.Templates;
using AddinExpress.AddIns.Windows;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;


using Excel = Microsoft.Office.Interop.Excel;
using System.Security.Permissions;



namespace AddinExpress.AddIns.xlRandomFill
{
    public partial class TaskPaneRandomFill : AddinExpress.XL.ADXExcelTaskPane

    {
        /// <summary>
        /// Checks each edit of a decimal spinner before it is applied. Any rewrite is done by
        /// setting nUpDown.Value and cancelling the event, so the typed value is replaced rather
        /// than accepted.
        /// </summary>
        private void onSpinnerReal_ValueChanging(object sender, AddinExpress.AddIns.AdxControls.ValueChangingEventArgs e)
        {
            if (sender is AddinExpress.AddIns.AdxControls.Spinner)
            {
                AddinExpress.AddIns.AdxControls.Spinner nUpDown = sender as AddinExpress.AddIns.AdxControls.Spinner;

                // Uses the current culture's separator, so a comma culture is handled the same way
                // as a dot culture.
                string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                // Both values must contain the separator. The substring taken from the separator
                // includes the separator itself, so a length of 3 means two decimals. For example,
                // old "1.25" and new "1.253" give ".25" (3) and ".253" (4), so the new value is
                // rejected.
                if ((e.NewValue.ToString().Contains($"{decimalSeparator}") && e.OldValue.ToString().Contains($"{decimalSeparator}")) &&
                    e.OldValue.ToString().Substring(e.OldValue.ToString().IndexOf($"{decimalSeparator}")).Length == 3 &&
                    e.NewValue.ToString().Substring(e.NewValue.ToString().IndexOf($"{decimalSeparator}")).Length > 3)
                {
                    // e.NewValue is reset to the old value, so every later check in this method
                    // works on the old value.
                    e.NewValue = e.OldValue;
                    e.Cancel = true;
                }

                // Example: a new value of "05" parses to "5". The strings differ, so the spinner
                // is set to 5 and the edit is cancelled.
                string parsedStr = getParsedValue(sender, e.NewValue.ToString(), e.OldValue.ToString());
                // The rewrite is skipped while the spinner text reads "0" plus separator, "-0" or
                // "-0" plus separator, so these partial entries are left as typed.
                if (e.NewValue.ToString() != parsedStr && nUpDown.Text != $"0{decimalSeparator}" && nUpDown.Text != $"-0" && nUpDown.Text != $"-0{decimalSeparator}")
                {
                    // The caret position is saved first, because assigning Value rewrites the
                    // text.
                    int position = nUpDown.SelectionStart;
                    nUpDown.Value = Convert.ToDecimal(parsedStr);
                    // A result of "0" is one character long, so the caret goes after it at index 1
                    // instead of a saved position that may no longer exist.
                    if (parsedStr == "0")
                    {
                        nUpDown.Select(1, 0);
                    }
                    else
                    {
                        nUpDown.Select(position, 0);
                    }
                    e.Cancel = true;
                }

                // Empty text, a lone minus or a lone separator would not convert in the range
                // checks below. They are replaced with 0 and the method returns early.
                if (e.NewValue.ToString() == "" || e.NewValue.ToString() == "-" || e.NewValue.ToString() == $"{decimalSeparator}" || e.NewValue.ToString() == $"-{decimalSeparator}")
                {
                    nUpDown.Value = Convert.ToDecimal("0");
                    nUpDown.Select(1, 0);
                    e.Cancel = true;
                    return;
                }

                // Out-of-range values are clamped to the nearest bound rather than just rejected.
                // For example, with Maximum 100, typing 150 sets Value to 100.
                if (Convert.ToDecimal(e.NewValue) > nUpDown.Maximum)
                {
                    nUpDown.Value = nUpDown.Maximum;
                    e.Cancel = true;
                }
                if (Convert.ToDecimal(e.NewValue) < nUpDown.Minimum)
                {
                    nUpDown.Value = nUpDown.Minimum;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Unlike the decimal spinner, a date outside MinDate to MaxDate is not clamped; the change
        /// is simply cancelled.
        /// </summary>
        private void onDateFrom_ValueChanging(object sender, AddinExpress.AddIns.AdxControls.ValueChangingEventArgs e)
        {
            if (Convert.ToDateTime(e.NewValue) > dateFrom.MaxDate || Convert.ToDateTime(e.NewValue) < dateFrom.MinDate)
            {
                e.Cancel = true;
            }
        }

        private void onDateTo_ValueChanging(object sender, AddinExpress.AddIns.AdxControls.ValueChangingEventArgs e)
        {
            if (Convert.ToDateTime(e.NewValue) > dateTo.MaxDate || Convert.ToDateTime(e.NewValue) < dateTo.MinDate)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The two day-type checkboxes guard each other: unchecking one ticks the other, so the
        /// user cannot clear both.
        /// </summary>
        private void onCheckBoxWeekend_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxWeekend.Checked)
            {
                checkBoxWorkday.Checked = true;
            }
        }

        private void onCheckBoxWorkday_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxWorkday.Checked)
            {
                checkBoxWeekend.Checked = true;
            }
        }

        /// <summary>
        /// When a sheet is activated, stores the local address of its selection. A selection that
        /// is not a Range leaves the previous address in place.
        /// </summary>
        private void onExcel_SheetActivate(object Sh)
        {
            if (excelEventsDisabled)
                return;

            object selObj = this.ExcelApp.Selection;

            if (selObj != null)
                if (selObj is Excel.Range)
                    usedRangeAddress = adxRangeUtils.GetLocalAddress(selObj as Excel.Range);
        }

        private void onExcel_SheetSelectionChange(object Sh, Excel.Range range)
        {
            if (excelEventsDisabled)
                return;

            if (range != null)
            {
                // The address is written to the pane instance held by AddinManager, not directly
                // to this object.
                TaskPaneRandomFill paneInstance = AddinManager.Getinstance().TaskPaneItem.TaskPaneInstance as TaskPaneRandomFill;
                if (paneInstance != null)
                {
                    paneInstance.usedRangeAddress = adxRangeUtils.GetLocalAddress(range);
                }
            }
        }

        /// <summary>
        /// Gives keyboard focus back to the host window through native SetFocus, but only once a
        /// host handle exists.
        /// </summary>
        private void returnFocusToHost()
        {
            if (this.HostHandle != IntPtr.Zero)
                NativeMethods.SetFocus(this.HostHandle);
        }

        /// <summary>
        /// Only a floating pane hands focus back to the host when its visibility changes; docked
        /// panes are left alone.
        /// </summary>
        private void on_VisibleChanged(object sender, EventArgs e)
        {
            if (this.RegionState == AddinExpress.XL.ADXRegionState.Floating)
            {
                this.returnFocusToHost();
            }
        }

        /// <summary>
        /// Disables the pane while Excel is in cell edit mode. on_ADXAfterCellEdit re-enables it,
        /// so the pane stays greyed out if that second event never arrives.
        /// </summary>
        private void on_ADXBeforeCellEdit(object sender, ADXBeforeCellEditEventArgs e)
        {
            this.EnableControl(this, false);

        }

        private void on_ADXAfterCellEdit(object sender, ADXAfterCellEditEventArgs e)
        {
            this.EnableControl(this, true);
        }

        /// <summary>
        /// Enables or disables the control and all of its child controls recursively through the
        /// native window handle. On enabling, the Delete button goes back to its saved
        /// enabledBtnDelete state, and the string-generation controls are re-evaluated, instead of
        /// everything simply being turned on: a child that stays disabled is not enabled natively.
        /// </summary>
        internal void EnableControl(Control control, bool enabled)
        {
            // These three buttons are set on every recursive call, not only for the top-level
            // control.
            this.buttonCreate.Enabled = enabled;
            if (enabled)
            {
                this.buttonDelete.Enabled = enabledBtnDelete;
                this.generateStringEnabled();
            }
            else
            {
                this.buttonDelete.Enabled = enabled;
            }
            this.buttonNew.Enabled = enabled;


            // A control whose handle is not yet created is skipped natively, but its children are
            // still visited.
            if (control.IsHandleCreated)
                NativeMethods.EnableWindow(control.Handle, enabled);
            if (control.Controls.Count > 0)
                foreach (Control ctrl in control.Controls)
                    if (!enabled || ctrl.Enabled)
                        this.EnableControl(ctrl, enabled);
        }

        /// <summary>
        /// Returns a normalised copy of the typed text. Empty text, "-" or a lone separator become
        /// "0", one leading zero before a digit is removed, and decimals are cut to two digits.
        /// </summary>
        private string getParsedValue(object sender, string NewValue, string OldValue)
        {
            string resStr = NewValue;
            string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (NewValue == "" || NewValue == "-" || NewValue == decimalSeparator)
            {
                resStr = "0";
            }
            else
            {
                if (NewValue.Contains("-"))
                {
                    // For negatives the zero sits at index 1. For example, "-05" becomes "-5",
                    // while "-0.5" is kept because index 2 is the separator.
                    if (NewValue.Length > 2 &&
                        !(NewValue.Substring(1, 1) == decimalSeparator) &&
                         NewValue.Substring(1, 1) == "0" &&
                         NewValue.Substring(2, 1) != decimalSeparator
                       )
                    {
                        resStr = NewValue.Remove(1, 1);
                    }
                }
                else
                {
                    // For example, "07" becomes "7" and "0.7" is untouched. Only one zero is
                    // removed per call, so "007" becomes "07".
                    if (NewValue.Length > 1 &&
                       !(NewValue.Substring(0, 1) == decimalSeparator) &&
                        NewValue.Substring(0, 1) == "0" &&
                        NewValue.Substring(1, 1) != decimalSeparator
                      )
                    {
                        resStr = NewValue.Remove(0, 1);
                    }
                }
            }

            if (resStr.Contains(decimalSeparator))
            {
                string sbStr = resStr.Substring(resStr.IndexOf(decimalSeparator));
                if (sbStr.Length > 3)
                {
                    // Keeps the separator plus two digits. For example, "3.14159" becomes "3" +
                    // ".14" = "3.14".
                    resStr = resStr.Substring(0, resStr.IndexOf(decimalSeparator)) + resStr.Substring(resStr.IndexOf(decimalSeparator), 3);
                }
            }

            return resStr;
        }

        private void on_ADXCloseButtonClick(object sender, ADXCloseButtonClickEventArgs e)
        {
            // Clears enableTaskPane, which on_ADXBeforeTaskPaneShow reads together with
            // shownForHost to decide whether the pane is shown.
            AddinManager.Getinstance().enableTaskPane = false;
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 1160)
            {
                this.Hide();
            }

            // Mouse wheel messages get a zero result and return before base.WndProc, so the base
            // pane never handles them.
            if (m.Msg == 522 /*WM_MOUSEWHEEL*/)
            {
                m.Result = IntPtr.Zero;
                return;
            }

            base.WndProc(ref m);
        }


        private void onComboBoxCustomCharSet_TextChanged(object sender, EventArgs e)
        {
            this.generateStringEnabled();
        }

        private void on_ADXSplitterMove(object sender, ADXExcelTaskPane.ADXSplitterMoveEventArgs e)
        {
            // Cancels a splitter move that would make the pane both narrower than its current
            // width and below 350 DPI-scaled pixels. Widening is always allowed.
            if (e.NewRegionSize.Width < DPIUtils.GetSizeFromDpiInt(350))
            {
                if (this.Width - e.NewRegionSize.Width > 0)
                {
                    e.Cancel = true;
                }
            }
        }

        private void onSpinnerFromInt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter moves focus to the next input field in the order of the form.
            if (e.KeyCode == Keys.Return)
            {
                this.spinnerToInt.Focus();
            }
        }
        /// <summary>
        /// Continues the Enter-key focus chain from the upper integer bound to the unique-values
        /// checkbox.
        /// </summary>
        private void onSpinnerToInt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.checkBoxUniqueValuesInt.Focus();
            }
        }

        private void onDateFrom_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.dateTo.Focus();
            }
        }

        private void onDateTo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.checkBoxWeekend.Focus();
            }
        }
        private void on_Shown(object sender, System.EventArgs e)
        {

            // A zero lParam makes on_ADXPostMessageReceived hide the context menu. A one-shot
            // handler is attached before strIntPtr is posted, and onMainPanel_SizeChanged then
            // lays out the panel for its current size.
            this.ADXPostMessage(msg_set_menu_visible, IntPtr.Zero);
            this.ADXPostMessageReceived += new ADXPostMessageReceivedEventHandler(onPostMessageReceivedSetCursor);
            this.ADXPostMessage(strIntPtr, IntPtr.Zero);
            this.buttonGenerate.Focus();
            this.onMainPanel_SizeChanged(null, EventArgs.Empty);
        }

        private void onPostMessageReceivedSetCursor(object sender, ADXPostMessageReceivedEventArgs e)
        {
            // Detaches itself on the first posted message it receives, so it runs only once per
            // subscription made in on_Shown.
            this.ADXPostMessageReceived -= new ADXPostMessageReceivedEventHandler(onPostMessageReceivedSetCursor);
        }
        private void onComboBoxMask_TextChanged(object sender, EventArgs e)
        {
            this.generateStringEnabled();
        }

        private void on_ADXBeforeTaskPaneShow(object sender, ADXBeforeTaskPaneShowEventArgs e)
        {
            this.ADXPostMessage(msg_set_menu_visible, IntPtr.Zero);
            try
            {
                // The pane becomes visible when a show was requested through enableTaskPane or
                // when it has already been shown for a host.
                this.Visible = AddinManager.Getinstance().enableTaskPane || shownForHost != IntPtr.Zero;
            }
            finally
            {
                // Resetting the flag in finally means a show request is consumed exactly once,
                // even if the visibility assignment throws.
                AddinManager.Getinstance().enableTaskPane = false;
                // The first visible show records the host handle, so later shows stay visible
                // without the flag.
                if (shownForHost == IntPtr.Zero && this.Visible)
                {
                    shownForHost = this.HostHandle;
                }
            }

        }

        private void on_ADXAfterTaskPaneShow(object sender, ADXAfterTaskPaneShowEventArgs e)
        {
            // These subscriptions are paired with the removals in on_ADXAfterTaskPaneHide. A
            // second show without a hide in between would attach each handler twice.
            this.ExcelApp.SheetActivate += this.onExcel_SheetActivate;
            this.ExcelApp.SheetSelectionChange += this.onExcel_SheetSelectionChange;
            // Seeds usedRangeAddress from the current selection so the address is set before any
            // sheet or selection event fires.
            Excel.Range selection = this.ExcelApp.Selection as Excel.Range;
            if (selection != null)
                usedRangeAddress = adxRangeUtils.GetLocalAddress(selection);
        }

        private void on_ADXAfterTaskPaneHide(object sender, ADXAfterTaskPaneHideEventArgs e)
        {
            this.ExcelApp.SheetActivate -= this.onExcel_SheetActivate;
            this.ExcelApp.SheetSelectionChange -= this.onExcel_SheetSelectionChange;
            // Settings are persisted each time the pane is hidden.
            this.registrySave();
        }

        /// <summary>
        /// A non-zero lParam of msg_set_menu_visible shows the custom-list context menu, zero hides it.
        /// </summary>
        private void on_ADXPostMessageReceived(object sender, ADXPostMessageReceivedEventArgs e)
        {
            // Messages with any other wParam are ignored here.
            if (e.WParam == msg_set_menu_visible)
                this.contextMenu.Visible = e.LParam != IntPtr.Zero;
        }

        private void on_ADXKeyFilter(object sender, ADXKeyFilterEventArgs e)
        {
            // The default action is set first and replaced only when F is pressed with Ctrl, with
            // or without Alt.
            e.Action = (ADXKeyFilterAction)48;
            if ((e.Control && e.KeyCode == Keys.F) || (e.Control && e.Alt && e.KeyCode == Keys.F))
            {
                e.Action = (ADXKeyFilterAction)3;
            }
        }

        private void onExpandablePanel_ExpandedChanged(object sender, EventArgs e)
        {
            // Layout is suspended so that collapsing several panels causes a single relayout; the
            // finally block always resumes it.
            this.SuspendLayout();
            try
            {
                // Generate stays enabled only while at least one section is expanded.
                if (!this.expandablePanelInteger.Expanded && !this.expandablePanelReal.Expanded &&
                    !this.expandablePanelDate.Expanded && !this.expandablePanelBoolean.Expanded &&
                    !this.expandablePanelCustom.Expanded && !this.expandablePanelString.Expanded)
                {
                    buttonGenerate.Enabled = false;
                }
                else
                {
                    buttonGenerate.Enabled = true;
                }
                // A collapse only updates the scroll size and returns, because no other section
                // has to close.
                if (!(sender as ExpandablePanel).Expanded)
                {
                    this.mainTemplate.UpdateAutoScrollSize();
                    return;
                }
                // Expanding a section collapses the other five, so at most one section is open at
                // a time.
                if (sender == this.expandablePanelInteger)
                {
                    this.expandablePanelReal.Expanded = false;
                    this.expandablePanelDate.Expanded = false;
                    this.expandablePanelBoolean.Expanded = false;
                    this.expandablePanelCustom.Expanded = false;
                    this.expandablePanelString.Expanded = false;
                }
                else if (sender == this.expandablePanelReal)
                {
                    this.expandablePanelInteger.Expanded = false;
                    this.expandablePanelDate.Expanded = false;
                    this.expandablePanelBoolean.Expanded = false;
                    this.expandablePanelCustom.Expanded = false;
                    this.expandablePanelString.Expanded = false;
                }
                else if (sender == this.expandablePanelDate)
                {
                    this.expandablePanelReal.Expanded = false;
                    this.expandablePanelInteger.Expanded = false;
                    this.expandablePanelBoolean.Expanded = false;
                    this.expandablePanelCustom.Expanded = false;
                    this.expandablePanelString.Expanded = false;
                }
                else if (sender == this.expandablePanelBoolean)
                {
                    this.expandablePanelReal.Expanded = false;
                    this.expandablePanelDate.Expanded = false;
                    this.expandablePanelInteger.Expanded = false;
                    this.expandablePanelCustom.Expanded = false;
                    this.expandablePanelString.Expanded = false;
                }
                else if (sender == this.expandablePanelCustom)
                {
                    this.expandablePanelReal.Expanded = false;
                    this.expandablePanelDate.Expanded = false;
                    this.expandablePanelBoolean.Expanded = false;
                    this.expandablePanelInteger.Expanded = false;
                    this.expandablePanelString.Expanded = false;
                }
                else if (sender == this.expandablePanelString)
                {
                    this.expandablePanelReal.Expanded = false;
                    this.expandablePanelDate.Expanded = false;
                    this.expandablePanelBoolean.Expanded = false;
                    this.expandablePanelCustom.Expanded = false;
                    this.expandablePanelInteger.Expanded = false;

                    // Opening the string section also re-evaluates whether string generation is
                    // possible.
                    generateStringEnabled();
                }
                this.mainTemplate.UpdateAutoScrollSize();
                // Recomputes the layout after the expanded section has changed.
                this.onMainPanel_SizeChanged(this, null);
            }
            finally
            {
                this.ResumeLayout();
            }
        }



        protected override System.Type GetContainerControlType()
        {
            // Makes the pane be hosted in ExcelPaneContainer.
            return typeof(ExcelPaneContainer);
        }

        private void onComboBoxCustomCharSet_TextChanging(object sender, AddinExpress.AddIns.AdxControls.TextChangingEventArgs e)
        {
            // Both TextChanging and TextChanged of the character-set box re-evaluate string
            // generation, so the state follows each keystroke.
            generateStringEnabled();
        }

        private void onTreeCustomList_NodeRightClick(object sender, AddinExpress.AddIns.AdxControls.TableNodeClickEventArgs e)
        {
            // Shows the menu at the clicked node's location and focuses it so it can be used from
            // the keyboard.
            this.contextMenu.Show(e.Location);
            this.contextMenu.Focus();
        }

        private void onContextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Focus returns to the tree when the menu closes, however it was closed.
            this.treeCustomList.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components before the base pane is disposed.
            if (disposing && (this.components != null))
            { this.components.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
