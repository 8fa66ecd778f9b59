/*
 * Fills a range typed into the pane with random integers, decimals, dates, yes/no words,
 * custom-list items or strings, and manages the Excel custom lists shown in a tree: it adds a list
 * from selected cells, deletes a list or one of its items, and creates worksheets named after list
 * items. fillRange parses the address and, for each area, calls generateValues to build a pool of
 * values. It then draws from that pool into a two-dimensional array and writes the array to the
 * area in a finally block, so work done before a cancel is still written. The tree actions call
 * Excel's custom-list methods and then reload the tree through getCustomListContent, with
 * getParentItem turning a tree node into the index Excel expects. The remaining handlers keep the
 * Generate, Delete and Create controls and the integer spinners consistent with the chosen
 * options, and every COM object fetched here is released in a finally.
 */
using System;
using System.Windows.Forms;
using AddinExpress.MSO;
using AddinExpress.XL;
using System.Threading;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using AddinExpress.AddIns.Common;
using AddinExpress.AddIns.xlRandomFill.Localization;
using AddinExpress.AddIns.Templates;
using AddinExpress.AddIns.XL;
using AddinExpress.AddIns.Windows;
using AddinExpress.AddIns.AdxControls;

namespace AddinExpress.AddIns.xlRandomFill
{
	public partial class TaskPaneRandomFill : ADXExcelTaskPane
	{
        /// <summary>
        /// Runs the fill with progress reporting through e: e.DataObj carries the kind tag,
        /// e.Cancel is polled for each cell, and e.UpdatePosition reports the cells done. Nested
        /// try blocks fix the cleanup order: the area write runs first, then screen updating is
        /// restored and COM objects are released, and last the window is re-enabled, whether the
        /// fill ends, is cancelled or throws.
        /// </summary>
        private void fillRange(ProgressValueArgs e)
        {
            // Disabling the active window blocks input to it for the whole fill. The outermost
            // finally re-enables the same handle, even when the fill throws.
            IntPtr hWnd = NativeMethods.GetActiveWindow();
            NativeMethods.EnableWindow(hWnd, false);
            try
            {
                // MaxValue 100 is only a placeholder until the cell count of the parsed range is
                // known a few steps below.
                e.MaxValue = 100;
                e.Text = messages.ProgBarCaptionFill;
                e.UpdatePosition(0);
                // The tag picks the kind of data, as the case comments below name them. Tag 90 has
                // no branch in the cell loops and only reaches the write step.
                Int32 valueTag = Convert.ToInt32(e.DataObj);
                // One generator, seeded from the clock ticks cast to int, serves every area and
                // cell of this fill.
                CenterSpace.Free.MersenneTwister random = new CenterSpace.Free.MersenneTwister((int)DateTime.Now.Ticks);
                this.Stop = false;
                int strCount = 0;
                // strCount and firstWasTrue are declared outside the area loop, so the unique
                // yes/no state spans all areas. Only the first two cells of the whole range get a
                // value, not two per area.
                bool firstWasTrue = true;
                // Screen updating stays off for the whole fill. The finally below turns it back
                // on, also after a cancel or an exception.
                this.ExcelApp.ScreenUpdating = false;
                Microsoft.Office.Interop.Excel.Range range = null;
                Microsoft.Office.Interop.Excel.Range area = null;
                Microsoft.Office.Interop.Excel.Range saveRange_ = null;
                Int32 ValueIndex = 0;
                try
                {
                    // The address text is parsed according to Excel's current reference style, A1
                    // or local. An address that fails to parse throws and ends in the catch at the
                    // bottom.
                    if (this.ExcelApp.ReferenceStyle == Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1)
                        range = adxRangeUtils.RangeByAddressA1(this.textBoxRange.Text);
                    else
                        range = adxRangeUtils.RangeByAddressLocal(this.textBoxRange.Text);

                    range.Select();
                    // The progress maximum becomes the number of cells in all areas, and iCount
                    // counts cells across areas, so the bar runs once from zero to the total even
                    // for a multi-area selection.
                    e.MaxValue = Convert.ToInt32(adxRangeUtils.CellsCount(range));
                    e.UpdatePosition(0);
                    // Progress is reported once every ProgBarChangeStep cells. With 250 cells it
                    // is updated at cells 100 and 200, with a 10 ms sleep each time.
                    Int32 ProgBarChangeHelp = 0;
                    Int32 ProgBarChangeStep = 100;
                    Int32 iCount = 0;

                    Int32 cnt = adxRangeUtils.RangeAreasCount(range);
                    for (Int32 i = 1; i <= cnt; i++)
                    {
                        // The previous area is released before the next one is fetched, and the
                        // last area is released in the outer finally. The Areas collection is
                        // released right after it is indexed.
                        if (area != null)
                            adxUtils.ReleaseComObject(area);
                        Microsoft.Office.Interop.Excel.Areas areas = range.Areas;
                        area = areas[i];
                        adxUtils.ReleaseComObject(areas);

                        // A fresh pool sized to this area's cell count is built for each area.
                        // ValueIndex then starts at the pool size, and the decimal and date
                        // branches count down from it.
                        this.generateValues(valueTag, Convert.ToInt32(adxRangeUtils.CellsCount(area)), e);
                        ValueIndex = ValuesList.Count;

                        // The array matches the area's shape and is written in one assignment in
                        // the finally. The loops below are 1-based, hence the r - 1 and c - 1
                        // offsets.
                        object[,] arr = new object[adxRangeUtils.RowsCount(area), adxRangeUtils.ColumnsCount(area)];
                        try
                        {
                            Int32 rows = adxRangeUtils.RowsCount(area);
                            Int32 columns = adxRangeUtils.ColumnsCount(area);
                            switch (valueTag)
                            {
                                case 10: //------ FILL INTEGER
                                case 20: //------- FILL FLOAT
                                case 30: //------- FILL DATE
                                case 50: //------- FILL BOOLEAN
                                case 60: //------- FILL LIST
                                case 80: //------- FILL STRING
                                    {
                                        // The string length for length mode is read once per area.
                                        Int32 Lng = Convert.ToInt32(this.spinnerLength.Value);
                                        for (Int32 r = 1; r <= rows; r++)
                                        {
                                            for (Int32 c = 1; c <= columns; c++)
                                            {
                                                // Returning here still runs the inner finally, which
                                                // writes the partly filled array. Cells filled
                                                // before the cancel keep their new values, and the
                                                // rest of the area is written from unset null
                                                // entries.
                                                if (e.Cancel)
                                                    return;
                                                iCount = iCount + 1;
                                                ProgBarChangeHelp = ProgBarChangeHelp + 1;
                                                if (ProgBarChangeHelp >= ProgBarChangeStep)
                                                {
                                                    Thread.Sleep(10);
                                                    ProgBarChangeHelp = 0;
                                                    e.UpdatePosition(iCount);
                                                }
                                                switch (valueTag)
                                                {
                                                    case 10:
                                                        {
                                                            // Unique integers are drawn from the pool, and each
                                                            // drawn value is removed so that none repeats. Once
                                                            // the pool is empty, the remaining cells stay null.
                                                            if (this.checkBoxUniqueValuesInt.Checked)
                                                            {
                                                                if (ValuesList.Count > 0)
                                                                {
                                                                    ValueIndex = random.Next(0, ValuesList.Count - 1);
                                                                    arr[r - 1, c - 1] = ValuesList[ValueIndex];
                                                                    ValuesList.RemoveAt(ValueIndex);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Without uniqueness, the value comes straight from
                                                                // the generator, with the spinner bounds passed low
                                                                // first whichever spinner holds the larger number.
                                                                // ValueIndex is reused here as the cell value
                                                                // itself.
                                                                if (this.spinnerFromInt.Value < this.spinnerToInt.Value)
                                                                    ValueIndex = random.Next(decimal.ToInt32(this.spinnerFromInt.Value), decimal.ToInt32(this.spinnerToInt.Value));
                                                                else
                                                                    ValueIndex = random.Next(decimal.ToInt32(this.spinnerToInt.Value), decimal.ToInt32(this.spinnerFromInt.Value));

                                                                arr[r - 1, c - 1] = ValueIndex;
                                                            }
                                                        }
                                                        break;
                                                    case 20:
                                                        {
                                                            // An empty pool leaves the cell null.
                                                            if (ValuesList.Count > 0)
                                                            {
                                                                // While the pool still holds exactly one value per
                                                                // cell, it is read from its end, because ValueIndex
                                                                // starts at the pool size. With 3 values and 3
                                                                // cells, the first cell takes index 2. With
                                                                // uniqueness, the removal makes the pool smaller
                                                                // than the cell count, so later cells switch to
                                                                // random indexes. Without uniqueness, the count
                                                                // stays equal and the cells take indexes 2, 1 and 0
                                                                // in turn.
                                                                if (ValuesList.Count == adxRangeUtils.CellsCount(area))
                                                                    ValueIndex = ValueIndex - 1;
                                                                else
                                                                    ValueIndex = random.Next(0, ValuesList.Count - 1);

                                                                arr[r - 1, c - 1] = ValuesList[ValueIndex];
                                                                // With the unique box checked, the used value is
                                                                // removed so it cannot be drawn again, and cells
                                                                // after the pool runs out stay null.
                                                                if (this.checkBoxUniqueValuesReal.Checked)
                                                                    ValuesList.RemoveAt(ValueIndex);
                                                            }
                                                        }
                                                        break;
                                                    case 30:
                                                        {
                                                            // This works the same way as the decimal branch, but
                                                            // uses the date pool and its own unique check box.
                                                            if (ValuesList.Count > 0)
                                                            {
                                                                if (ValuesList.Count == adxRangeUtils.CellsCount(area))
                                                                    ValueIndex = ValueIndex - 1;
                                                                else
                                                                    ValueIndex = random.Next(0, ValuesList.Count - 1);

                                                                arr[r - 1, c - 1] = ValuesList[ValueIndex];
                                                                if (this.checkBoxUniqueValuesDate.Checked)
                                                                    ValuesList.RemoveAt(ValueIndex);
                                                            }
                                                        }
                                                        break;
                                                    case 50:
                                                        {
                                                            // For unique yes/no values, the first cell gets a
                                                            // random value and the second cell the opposite one.
                                                            // strCount then exceeds 1, so any further cells
                                                            // receive nothing and stay empty.
                                                            if (checkBoxUniqueValuesBool.Checked)
                                                            {
                                                                // The first yes/no cell of the range maps a draw of
                                                                // 1 or 3 to the negative word and any other draw to
                                                                // the positive one. It records which it chose so
                                                                // that the second cell can take the opposite.
                                                                if (strCount == 0)
                                                                {
                                                                    ValueIndex = random.Next(0, 3);
                                                                    if (ValueIndex == 1 || ValueIndex == 3)
                                                                    {
                                                                        firstWasTrue = false;
                                                                        // Combo index 0 chooses the TRUE/FALSE wording, and
                                                                        // any other index chooses YES/NO. Both are written
                                                                        // as text strings, not Boolean values.
                                                                        if (this.comboBoxBoolean.SelectedIndex == 0)
                                                                            arr[r - 1, c - 1] = "FALSE";
                                                                        else
                                                                            arr[r - 1, c - 1] = "NO";
                                                                    }
                                                                    else
                                                                    {
                                                                        firstWasTrue = true;
                                                                        if (this.comboBoxBoolean.SelectedIndex == 0)
                                                                            arr[r - 1, c - 1] = "TRUE";
                                                                        else
                                                                            arr[r - 1, c - 1] = "YES";
                                                                    }
                                                                }

                                                                // The second cell takes the opposite of the first,
                                                                // so the two unique values are always one of each.
                                                                if (strCount == 1)
                                                                {
                                                                    if (firstWasTrue)
                                                                    {
                                                                        if (this.comboBoxBoolean.SelectedIndex == 0)
                                                                            arr[r - 1, c - 1] = "FALSE";
                                                                        else
                                                                            arr[r - 1, c - 1] = "NO";
                                                                    }
                                                                    else
                                                                    {
                                                                        if (this.comboBoxBoolean.SelectedIndex == 0)
                                                                            arr[r - 1, c - 1] = "TRUE";
                                                                        else
                                                                            arr[r - 1, c - 1] = "YES";
                                                                    }
                                                                }
                                                                strCount = strCount + 1;
                                                            }
                                                            else
                                                            {
                                                                // Without uniqueness, each cell draws on its own,
                                                                // with the same rule that 1 or 3 gives the negative
                                                                // word.
                                                                ValueIndex = random.Next(0, 3);
                                                                if (ValueIndex == 1 || ValueIndex == 3)
                                                                {
                                                                    if (this.comboBoxBoolean.SelectedIndex == 0)
                                                                        arr[r - 1, c - 1] = "FALSE";
                                                                    else
                                                                        arr[r - 1, c - 1] = "NO";
                                                                }
                                                                else
                                                                {
                                                                    if (this.comboBoxBoolean.SelectedIndex == 0)
                                                                        arr[r - 1, c - 1] = "TRUE";
                                                                    else
                                                                        arr[r - 1, c - 1] = "YES";
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    case 60:
                                                        {
                                                            // Custom-list items are drawn at random from the
                                                            // pool. With the unique box checked, each used item
                                                            // is removed, and cells past the end of the pool
                                                            // stay null.
                                                            if (ValuesList.Count > 0)
                                                            {
                                                                ValueIndex = random.Next(0, ValuesList.Count - 1);
                                                                arr[r - 1, c - 1] = ValuesList[ValueIndex];
                                                                if (this.checkBoxUniqueValuesCustomList.Checked)
                                                                    ValuesList.RemoveAt(ValueIndex);
                                                            }
                                                        }
                                                        break;
                                                    case 80:
                                                        {
                                                            string _result = "";
                                                            // The character set is rebuilt for every cell from
                                                            // the current check boxes and custom text.
                                                            string strValues = this.generateBaseString();
                                                            // An empty set stops the fill with a warning. The
                                                            // return still runs the inner finally, so the area
                                                            // gets text format and whatever strings were made
                                                            // before it.
                                                            if (strValues.Length == 0)
                                                            {
                                                                Messages.ShowWarning(AddinImages.random_generator_all_16_64, messages.msgEmptyString, strings.ProductNameShort);
                                                                return;
                                                            }
                                                            // In mask mode, each ? in the mask text is replaced,
                                                            // left to right, by one random character of the set,
                                                            // and all other mask characters are kept. For
                                                            // example, the mask A-?? gives A- followed by two
                                                            // drawn characters.
                                                            if (this.radioMask.Checked == true)
                                                            {
                                                                _result = this.comboBoxMask.Text;
                                                                ValueIndex = random.Next(0, strValues.Length - 1);
                                                                while (_result.IndexOf("?") >= 0)
                                                                {
                                                                    int d = _result.IndexOf("?");
                                                                    _result = _result.Remove(d, 1);
                                                                    _result = _result.Insert(d, strValues[ValueIndex].ToString());
                                                                    ValueIndex = random.Next(0, strValues.Length - 1);
                                                                }
                                                                arr[r - 1, c - 1] = _result;
                                                            }
                                                            else
                                                            {
                                                                // In length mode, characters are appended until the
                                                                // result reaches Lng, and a length of zero or less
                                                                // gives an empty string. A leading = gets an
                                                                // apostrophe before it so Excel keeps it as text
                                                                // rather than reading a formula. This makes that
                                                                // string one character longer than Lng.
                                                                while (_result.Length < Lng)
                                                                {
                                                                    ValueIndex = random.Next(0, strValues.Length - 1);
                                                                    if (_result.Length == 0 && strValues[ValueIndex].ToString() == "=")
                                                                        _result += "\'" + strValues[ValueIndex].ToString();
                                                                    else
                                                                        _result += strValues[ValueIndex].ToString();
                                                                }

                                                                arr[r - 1, c - 1] = _result;
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                        finally
                        {
                            // The write sits in a finally, so it happens after a normal pass, a
                            // cancel or an exception in the loops.
                            switch (valueTag)
                            {
                                case 10:
                                case 20:
                                case 30:
                                case 50:
                                case 60:
                                // Tag 90 fills nothing in the loops, so its array holds only nulls
                                // when it is written.
                                case 90:
                                    area.Value = arr;
                                    break;
                                case 80:
                                    // Text number format is set before the values, so generated
                                    // strings, such as ones made only of digits, stay text instead
                                    // of being converted to numbers.
                                    area.NumberFormat = "@";
                                    area.Value = arr;
                                    break;
                                case 100:
                                    if (saveRange_ != null) saveRange_.Select();
                                    break;
                            }
                        }
                    }
                }
                finally
                {
                    // generateStringEnabled runs after every fill to reset the Generate button
                    // from the current string options.
                    this.ExcelApp.ScreenUpdating = true;
                    this.generateStringEnabled();

                    if (range != null)
                        adxUtils.ReleaseComObject(range);
                    if (area != null)
                        adxUtils.ReleaseComObject(area);
                    if (saveRange_ != null)
                        adxUtils.ReleaseComObject(saveRange_);
                }
            }
            catch (Exception ex)
            {
                // Any exception from parsing, generating or writing is logged and then reported
                // with the protected-range message.
                AddinManager.Logger.AddException("fillRange()", ex);
                Messages.ShowWarning(AddinImages.random_generator_all_16_64, messages.msgWarningProtectedRange, strings.ProductNameShort);
            }
            finally
            {
                NativeMethods.EnableWindow(hWnd, true);
            }
        }

        //------- GENERATE VALUES ---------------------------------------------------
        public void generateValues(Int32 ATag, Int32 ValuesCount, ProgressValueArgs e)
        {
            // fValues is cleared first, so nothing carries over between areas or fills. Kinds with
            // no case here, such as 50, add nothing to it.
            this.fValues.Clear();
            switch (ATag)
            {
                case 10:
                    // The integer, decimal and date generators get the cell count passed by
                    // fillRange and the bounds set in the pane.
                    this.generateInteger(decimal.ToInt32(this.spinnerFromInt.Value), decimal.ToInt32(this.spinnerToInt.Value), ValuesCount, e);
                    break;
                case 20:
                    this.generateFloat(decimal.ToDouble(this.spinnerFromReal.Value), decimal.ToDouble(this.spinnerToReal.Value), ValuesCount, e);
                    break;
                case 30:
                    this.generateDate(this.dateFrom.Value, this.dateTo.Value, ValuesCount, e);
                    break;
                case 60:
                    // The custom-list generator is called without the cell count.
                    this.generateCustomList();
                    break;
                case 80:
                    // For strings, the base character set is built here but its result is not
                    // kept; fillRange rebuilds it for each cell. storeStringComboItems runs on
                    // every string fill.
                    this.generateBaseString();
                    this.storeStringComboItems();
                    break;
                case 90:
                    break;
            }
        }
        //**********************************Create Custom List Block************************************
        void onContextNew_Click(object sender, EventArgs e)
        {
            doAddToCustomList();
        }
        /// <summary>
        /// Builds an Excel custom list from the cells of a selected range. Cells are read area by
        /// area, row by row and left to right. Dates become short date strings in the current
        /// culture, and other values use their ToString text. The tree is then reloaded.
        /// </summary>
        private void doAddToCustomList()
        {
            Microsoft.Office.Interop.Excel.Range area = null;
            Microsoft.Office.Interop.Excel.Range range = null;
            try
            {
                // Nothing happens unless the range selection step returns true. The address in
                // textBoxRange is then read with local reference syntax.
                if (this.doSelectRangeButtonClick())
                {
                    Int32 cnt = 0;
                    range = adxRangeUtils.RangeByAddressLocal(this.textBoxRange.Text);

                    string[] s_Values = new string[] { };

                    Microsoft.Office.Interop.Excel.Areas areas = range.Areas;
                    try
                    {
                        for (Int32 i = 1; i <= areas.Count; i++)
                        {
                            if(area != null)
                                adxUtils.ReleaseComObject(area);
                            area = areas[i];

                            Microsoft.Office.Interop.Excel.Range Rows = area.Rows;
                            try
                            {
                                for (Int32 n = 1; n <= Rows.Count; n++)
                                {
                                    // The Columns object is fetched and released again for every
                                    // row.
                                    Microsoft.Office.Interop.Excel.Range Columns = area.Columns;
                                    try
                                    {
                                        for (Int32 j = 1; j <= Columns.Count; j++)
                                        {
                                            // The check uses the cell's displayed Text, but the
                                            // stored value comes from Value. So a cell whose
                                            // display is blank or only whitespace is skipped, even
                                            // when it holds a value.
                                            if (Convert.ToString((area.Cells[n, j] as Microsoft.Office.Interop.Excel.Range).Text).Trim() != "")
                                            {
                                                // The array grows by one slot for each kept cell, so
                                                // its length always equals cnt after the increment.
                                                Array.Resize(ref s_Values, cnt + 1);
                                                if ((area.Cells[n, j] as Microsoft.Office.Interop.Excel.Range).Value is DateTime)
                                                {
                                                    DateTime d = (DateTime)(area.Cells[n, j] as Microsoft.Office.Interop.Excel.Range).Value;
                                                    s_Values.SetValue(d.ToShortDateString(), cnt);
                                                }
                                                else s_Values.SetValue(((area.Cells[n, j] as Microsoft.Office.Interop.Excel.Range).Value).ToString(), cnt);
                                                cnt++;
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        if (Columns != null)
                                            adxUtils.ReleaseComObject(Columns);
                                    }
                                }
                            }
                            finally
                            {
                                if(Rows != null)
                                    adxUtils.ReleaseComObject(Rows);
                            }
                        }
                    }
                    finally
                    {
                        if (areas != null)
                            adxUtils.ReleaseComObject(areas);
                    }

                    // The lookup runs before the list is added. If a tree node's name column
                    // already equals the values joined with ", ", its ID is used to refocus after
                    // the reload; otherwise the reload is given 0.
                    TableNode n_Item = treeCustomList.FindNode(tableColumnName, string.Join(", ", s_Values));

                    try
                    {
                        // A COM failure here is logged and shown as a wrong-data-type message, and
                        // any other exception is swallowed. Either way, the tree is reloaded
                        // afterwards.
                        this.ExcelApp.AddCustomList(s_Values, System.Type.Missing);
                    }
                    catch (System.Runtime.InteropServices.COMException ex)
                    {
                        AddinManager.Logger.AddException("doAddToCustomList()", ex);
                        Messages.ShowInformation(AddinImages.random_generator_all_16_64, messages.errWrongDataType, strings.ProductNameShort);
                    }
                    catch { }
                    this.getCustomListContent(n_Item == null ? 0 : (int)n_Item.GetValue(tableColumnID), true);
                }
            }
            finally
            {
                if (range != null)
                    adxUtils.ReleaseComObject(range);
                if (area != null)
                    adxUtils.ReleaseComObject(area);
            }
        }
        /// <summary>
        /// Turns a top-level tree node ID into the index used in Excel's custom-list calls. It
        /// counts nodes that have children, up to and including the matching node. With nodes A
        /// (with children), B (without) and C (with children), the ID of C gives 2. If no ID
        /// matches, the result is the count of all nodes with children.
        /// </summary>
        private Int32 getParentItem(Int32 ItemFocus)
        {
            Int32 r = 0;
            for (Int32 i = 0; i <= this.treeCustomList.Nodes.Count - 1; i++)
            {
                if (this.treeCustomList.Nodes[i].HasChilds)
                    r = r + 1;

                if (Convert.ToInt32(this.treeCustomList.Nodes[i].GetValue(tableColumnID)) == ItemFocus)
                    return r;
            }
            return r;
        }
        void onContextDelete_Click(object sender, EventArgs e)
        {
            doDeleteCustomList();
        }
        /// <summary>
        /// Deletes the focused custom list, or one item of it, from Excel and from the tree, then
        /// reloads the tree. Excel lists are addressed by the index from getParentItem.
        /// </summary>
        private void doDeleteCustomList()
        {
            Int32 iVal;
            Int32 n = 0;
            Boolean flag = true;
            TableNode focusNode = this.treeCustomList.FocusedNode;
            TableNode prevItem = null;
            TableNode parentItem = null;

            if (focusNode.Level == 0)
            {
                // A whole list is deleted only after the user confirms. Focus then goes to the
                // node before it, whose ID is read before the node is removed.
                if (Messages.ShowQuestion(AddinImages.random_generator_all_16_64, String.Format(messages.msgConfirmDeleteCustomList, focusNode.GetValue(tableColumnName)), strings.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    prevItem = focusNode.PrevNode;
                    n = Convert.ToInt32(prevItem.GetValue(tableColumnID));
                    iVal = getParentItem(Convert.ToInt32(focusNode.GetValue(tableColumnID)));
                    this.ExcelApp.DeleteCustomList(iVal);
                    this.treeCustomList.Nodes.Remove(focusNode);
                    this.getCustomListContent(n, flag);
                }
            }
            else
            {
                // Removing a single item first deletes the entire parent list from Excel.
                parentItem = focusNode.ParentNode;
                iVal = getParentItem(Convert.ToInt32(parentItem.GetValue(tableColumnID)));
                this.ExcelApp.DeleteCustomList(iVal);
                // If the item was the list's only one, the whole parent node is removed and focus
                // moves to the previous list. Otherwise, the remaining items are added back to
                // Excel as a list.
                if (parentItem.Nodes.Count == 1)
                {
                    prevItem = parentItem.PrevNode;
                    n = Convert.ToInt32(prevItem.GetValue(tableColumnID));
                    this.treeCustomList.Nodes.Remove(parentItem);
                }
                else
                {
                    // With flag false, the reload keeps the child level. The sibling before the
                    // deleted item is focused, or index 0 when the item was first.
                    flag = false;
                    prevItem = focusNode.PrevNode;
                    if (prevItem != null)
                        n = prevItem.Index;
                    else
                        n = 0;
                    this.treeCustomList.Nodes.Remove(focusNode);
                    // The list is rebuilt from the tree's remaining child nodes, read after the
                    // removal, with each node's first column as the item text.
                    object[] arr = new object[parentItem.Nodes.Count];

                    for (Int32 i = 0; i <= parentItem.Nodes.Count - 1; i++)
                        arr[i] = parentItem.Nodes[i].GetValue(0).ToString();
                    this.ExcelApp.AddCustomList(arr, System.Type.Missing);
                }
                this.getCustomListContent(n, flag);
            }
        }
        /// <summary>
        /// Returns a sheet name that is free in the workbook. A failed lookup, which throws, is the
        /// signal that a name is free. For example, if "Jan" and "Jan(1)" both exist, the result is
        /// "Jan(2)". A long name is cut so that the numbered one keeps to Excel's 31 characters.
        /// </summary>
        private string getNewSheetName(Microsoft.Office.Interop.Excel._Workbook RWb, string RName, Int32 StartNum)
        {
            Microsoft.Office.Interop.Excel.Sheets Sheets = null;
            try
            {
                // When the first lookup throws or finds nothing, objSheet stays null and the name
                // is returned unchanged.
                string Str = RName;
                object objSheet = null;
                try
                {
                    Sheets = RWb.Worksheets;
                    objSheet = Sheets[Str];
                }
                catch{ }
                if (objSheet != null)
                {
                    while (true)
                    {
                        try
                        {
                            // The base is cut to 29 minus the number's digits, and the two
                            // brackets plus the digits bring it back to at most 31. A 40-character
                            // name with StartNum 1 becomes 28 characters plus (1). Each lookup
                            // that succeeds means the name is taken, so the number rises and the
                            // loop tries again.
                            Str = RName.Substring(0, Math.Min(RName.Length, 29 - StartNum.ToString().Length)) + "(" + StartNum.ToString() + ")";
                            objSheet = Sheets[Str];
                            StartNum = StartNum + 1;
                        }
                        catch
                        {
                            return Str;
                        }
                    }
                }
                return Str;
            }
            finally
            {
                // Sheets is released here even when the name is returned from inside the loop.
                if (Sheets != null)
                    adxUtils.ReleaseComObject(Sheets);
            }
        }
		void onContextCreateClick(object sender, EventArgs e)
		{
            doCreateWSheets();
        }
        /// <summary>
        /// Every name is validated before any sheet is created, so a bad item creates no sheets at
        /// all. Names longer than 31 characters or containing : / \ ? * [ ] are rejected.
        /// </summary>
        private void doCreateWSheets()
        {
            // flag becomes true when any name that would be created fails the checks. A focused
            // top-level node has all its items checked; otherwise only a focused item is checked.
            // Each break leaves only the inner loop.
            Boolean flag = false;
            TableNode tNode = null;
            for (Int32 i = 0; i <= this.treeCustomList.Nodes.Count - 1; i++)
            {
                tNode = this.treeCustomList.Nodes[i];
                if (tNode.Focused)
                {
                    for (Int32 j = 0; j <= this.treeCustomList.Nodes[i].Nodes.Count - 1; j++)
                    {
                        tNode = this.treeCustomList.Nodes[i].Nodes[j];
                        string StrName = tNode.GetValue(0).ToString();
                        if (StrName.Length > 31)
                        {
                            flag = true;
                            break;
                        }
                        if (StrName.Contains(":") || StrName.Contains("/") || StrName.Contains("\\") || StrName.Contains("?") || StrName.Contains("*") || StrName.Contains("[") || StrName.Contains("]"))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                else
                {
                    for (Int32 j = 0; j <= this.treeCustomList.Nodes[i].Nodes.Count - 1; j++)
                    {
                        tNode = this.treeCustomList.Nodes[i].Nodes[j];
                        if (tNode.Focused)
                        {
                            string StrName = tNode.GetValue(0).ToString();
                            if (StrName.Length > 31)
                            {
                                flag = true;
                                break;
                            }
                            if (StrName.Contains(":") || StrName.Contains("/") || StrName.Contains("\\") || StrName.Contains("?") || StrName.Contains("*") || StrName.Contains("[") || StrName.Contains("]"))
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                }
            }
            if (flag == false)
            {
                // Sheets are created only when there is an active workbook and an active
                // worksheet; otherwise nothing happens and no message is shown.
                Microsoft.Office.Interop.Excel._Workbook ExWorkBook = this.ExcelApp.ActiveWorkbook;
                if (ExWorkBook != null)
                {
                    try
                    {
                        Microsoft.Office.Interop.Excel._Worksheet ActiveSheet = this.ExcelApp.ActiveSheet as Microsoft.Office.Interop.Excel._Worksheet;
                        if (ActiveSheet != null)
                        {
                            try
                            {
                                Microsoft.Office.Interop.Excel.Sheets Sheets = ExWorkBook.Worksheets;
                                if (Sheets != null)
                                {
                                    try
                                    {
                                        // The same focus rules as the check pass decide which
                                        // items become sheets: all items of a focused list, or
                                        // just the focused item.
                                        for (Int32 i = 0; i <= this.treeCustomList.Nodes.Count - 1; i++)
                                        {
                                            tNode = this.treeCustomList.Nodes[i];
                                            if (tNode.Focused)
                                            {
                                                for (Int32 j = 0; j <= this.treeCustomList.Nodes[i].Nodes.Count - 1; j++)
                                                {
                                                    tNode = this.treeCustomList.Nodes[i].Nodes[j];
                                                    // Each sheet is added after the sheet that was
                                                    // active at the start, because ActiveSheet is read
                                                    // once, so later items land nearer to it than
                                                    // earlier ones. getNewSheetName adds a number in
                                                    // brackets when an item's name is already taken.
                                                    System.Object objValue = Sheets.Add(Type.Missing, ActiveSheet, 1, Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);
                                                    Microsoft.Office.Interop.Excel._Worksheet obj = objValue as Microsoft.Office.Interop.Excel._Worksheet;
                                                    if (obj != null)
                                                    {
                                                        try
                                                        {
                                                            obj.Name = this.getNewSheetName(ExWorkBook, tNode.GetValue(0).ToString(), 1);
                                                        }
                                                        finally
                                                        {
                                                            adxUtils.ReleaseComObject(obj);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                for (Int32 j = 0; j <= this.treeCustomList.Nodes[i].Nodes.Count - 1; j++)
                                                {
                                                    tNode = this.treeCustomList.Nodes[i].Nodes[j];
                                                    if (tNode.Focused)
                                                    {
                                                        // This is the single-item path, with the same
                                                        // placement and naming as above.
                                                        System.Object objValue = Sheets.Add(Type.Missing, ActiveSheet, 1, Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);
                                                        Microsoft.Office.Interop.Excel._Worksheet obj = objValue as Microsoft.Office.Interop.Excel._Worksheet;
                                                        if (obj != null)
                                                        {
                                                            try
                                                            {
                                                                obj.Name = this.getNewSheetName(ExWorkBook, tNode.GetValue(0).ToString(), 1);
                                                            }
                                                            finally
                                                            {
                                                                adxUtils.ReleaseComObject(obj);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        adxUtils.ReleaseComObject(Sheets);
                                    }
                                }
                            }
                            finally
                            {
                                adxUtils.ReleaseComObject(ActiveSheet);
                            }
                        }
                    }
                    finally
                    {
                        adxUtils.ReleaseComObject(ExWorkBook);
                    }
                }
            }
            else
                Messages.ShowInformation(AddinImages.random_generator_all_16_64, messages.errCustomList, strings.ProductNameShort);
        }

        private void onTreeCustomList_FocusedNodeChanged(object sender, TableFocusedNodeChangedEventArgs e)
		{
			this.setButtonsState(e.Node);
		}
		/// <summary>
		/// Create is enabled for any focused node. Delete is enabled only when the node's list, or
		/// an item's parent list, has a getParentItem count of 5 or more, so a count of 4 keeps it
		/// disabled. A null node disables both, and the toolbar and context Delete controls share
		/// one state.
		/// </summary>
		private void setButtonsState(TableNode eNode)
		{
			if(eNode != null) 
			{
				this.enabledBtnDelete = true;
				this.contextCreate.Enabled = true;
				if(eNode.Level == 0)
				{
					if(this.getParentItem(Convert.ToInt32(eNode.GetValue(tableColumnID))) < 5)
						this.enabledBtnDelete = false;
				}
				else
				{
					if(this.getParentItem(Convert.ToInt32(eNode.ParentNode.GetValue(tableColumnID))) < 5)
						this.enabledBtnDelete = false;
				}
			}
			else 
			{
				this.enabledBtnDelete = false;
				this.contextCreate.Enabled = false;
			}
			this.buttonDelete.Enabled = this.enabledBtnDelete;
			this.contextDelete.Enabled = this.enabledBtnDelete;
		}
        /// <summary>
        /// Decides whether Generate is enabled. The string options only count while the string
        /// panel is expanded; with any other panel open, the button stays enabled.
        /// </summary>
        private void generateStringEnabled()
        {
            if (this.expandablePanelString.Expanded)
            {
                // In mask mode, generating requires a non-blank mask and a character to put in it.
                // Otherwise at least one character source must be chosen, and the custom set only
                // counts when it has text.
                if (this.radioMask.Checked)
                        this.buttonGenerate.Enabled = this.comboBoxMask.Text.Trim().Length > 0 && this.generateBaseString().Length > 0;
                else
                        this.buttonGenerate.Enabled = this.checkBoxAZ.Checked || this.checkBoxAZShift.Checked || (this.checkBoxCustom.Checked && this.comboBoxCustomCharSet.Text.Length > 0) ||
                        (this.checkBoxDigits.Checked || this.checkBoxSpace.Checked || this.checkBoxSymbol.Checked) || this.checkBoxHexadecimal.Checked;
            }
            else
                this.buttonGenerate.Enabled = true;
        }
        /// <summary>
        /// checkedStrings runs first because it may select the first mask preset, which
        /// generateStringEnabled then sees when it checks the mask text.
        /// </summary>
        private void onRadio_CheckedChanged(Object sender, EventArgs e)
        {
            this.checkedStrings();
            this.generateStringEnabled();
        }
        /// <summary>
        /// Keeps control enablement in line with the options. The custom character set is editable
        /// only while its box is checked, and the length spinner and the mask combo are each
        /// enabled only in their own mode.
        /// </summary>
        private void checkedStrings()
        {
            if (this.checkBoxCustom.Checked == true) this.comboBoxCustomCharSet.Enabled = true;
            else this.comboBoxCustomCharSet.Enabled = false;

            if (this.radioLength.Checked == true)
            {
                this.comboBoxMask.Enabled = false;
                this.spinnerLength.Enabled = true;
            }
            if (this.radioMask.Checked == true)
            {
                this.comboBoxMask.Enabled = true;
                this.spinnerLength.Enabled = false;
                // Switching to mask mode with a blank mask selects the first preset, if the combo
                // has any items.
                if (this.comboBoxMask.Items.Count > 0 && this.comboBoxMask.Text.Trim().Length <= 0)
                    this.comboBoxMask.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Keeps the lower integer bound within Int32, because it is later converted with
        /// decimal.ToInt32, which throws OverflowException outside that range. An out-of-range
        /// value is replaced by the nearest limit and the change is cancelled.
        /// </summary>
        private void onSpinnerFromInt_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (Convert.ToDecimal(e.NewValue) > new decimal(Int32.MaxValue))
            {
                this.spinnerFromInt.Value = Convert.ToDecimal(Int32.MaxValue);
                e.Cancel = true;
            }
            if (Convert.ToDecimal(e.NewValue) < new decimal(Int32.MinValue))
            {
                this.spinnerFromInt.Value = Convert.ToDecimal(Int32.MinValue);
                e.Cancel = true;
            }
        }
        /// <summary>
        /// The upper integer bound is clamped in the same way, for the same decimal.ToInt32
        /// conversion.
        /// </summary>
        private void onSpinnerToInt_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (Convert.ToDecimal(e.NewValue) > new decimal(Int32.MaxValue))
            {
                this.spinnerToInt.Value = Convert.ToDecimal(Int32.MaxValue);
                e.Cancel = true;
            }
            if (Convert.ToDecimal(e.NewValue) < new decimal(Int32.MinValue))
            {
                this.spinnerToInt.Value = Convert.ToDecimal(Int32.MinValue);
                e.Cancel = true;
            }
        }
    }
}
