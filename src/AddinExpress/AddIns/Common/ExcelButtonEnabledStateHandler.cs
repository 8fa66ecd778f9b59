/*
 * Keeps add-in buttons (command bar controls and ribbon components) enabled only while Excel shows
 * a worksheet in a window that is not minimized. The constructor stores the two control lists and
 * subscribes to five Excel application events. Each handler works out a new enabled value and
 * passes it to EnableButtons, which sets every non-null control in both lists and then raises
 * EnabledChanged. Handlers read the active sheet, workbook or window state through COM and release
 * the objects they obtained in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using AddinExpress.AddIns.XL;
using Excel = Microsoft.Office.Interop.Excel;
using AddinExpress.MSO;


namespace AddinExpress.AddIns.Common
{
	[ComVisible(false)]
	public sealed class ExcelButtonEnabledStateHandler
	{
		/// <summary>
		/// Either list may be null, which the one-argument constructor passes. In that case
		/// only EnabledChanged reports the state.
		/// </summary>
		private IEnumerable<ADXCommandBarControl> commandbarControls;
        private IEnumerable<IADXRibbonComponent> ribbonControls;
        /// <summary>
        /// Receives the handler as sender and the value that was just applied to the controls.
        /// </summary>
        [ComVisible(false)]
        public delegate void EnabledChangedEventHandler(object sender, bool enabled);

        /// <summary>
        /// Raised on every EnableButtons call, even when the value has not changed and even when
        /// both lists are null.
        /// </summary>
        public event EnabledChangedEventHandler EnabledChanged;
		/// <summary>
		/// The lists are kept by reference and enumerated again on every state change.
		/// </summary>
		public ExcelButtonEnabledStateHandler(ADXExcelAppEvents excelAppEvents, IEnumerable<ADXCommandBarControl> commandbarControls, IEnumerable<IADXRibbonComponent> ribbonControls)
		{
           this.commandbarControls = commandbarControls;
           this.ribbonControls = ribbonControls;
            // Subscribing comes after the fields are set, so a handler that fires at once already
            // sees both lists.
            ConnectEvents(excelAppEvents);
        }

        public ExcelButtonEnabledStateHandler(ADXExcelAppEvents excelAppEvents)
            : this(excelAppEvents, null, null)
        {

        }

		private void ConnectEvents(ADXExcelAppEvents excelAppEvents)
		{
			excelAppEvents.SheetActivate += adxExcelEvents_SheetActivate;
			excelAppEvents.SheetDeactivate += adxExcelEvents_SheetDeactivate;
			excelAppEvents.WindowActivate += adxExcelEvents_WindowActivate;
			excelAppEvents.WindowDeactivate += adxExcelEvents_WindowDeactivate;
			excelAppEvents.WindowResize += adxExcelEvents_WindowResize;
		}

		/// <summary>
		/// Controls are updated before the event is raised, so subscribers see the controls already
		/// in the new state.
		/// </summary>
		public void EnableButtons(bool enabled)
		{
			EnableCommandbarControls(enabled);
			EnableRibbonControls(enabled);

			// The event is null when nothing has subscribed.
			if (EnabledChanged == null)
				return;

			EnabledChanged(this, enabled);
		}

		private void EnableRibbonControls(bool enabled)
		{
			if (this.ribbonControls != null)
			{
				foreach (IADXRibbonComponent ribbonControl in ribbonControls)
				{
					// Null entries in the list are skipped rather than failing the whole update.
					if (ribbonControl != null)
					{
						ribbonControl.Enabled = enabled;
					}
				}
			}

		}

        private void EnableCommandbarControls(bool enabled)
        {
            if (this.commandbarControls != null)
            {
                foreach (ADXCommandBarControl ctr in commandbarControls)
                {
                    if (ctr != null)
                    {
                        ctr.Enabled = enabled;
                    }
                }
            }

        }

        /// <summary>
        /// hostObj is the sheet being activated, so a sheet that IsWorksheet rejects disables the
        /// buttons.
        /// </summary>
        private void adxExcelEvents_SheetActivate(object sender, object hostObj)
        {
            EnableButtons(adxWorksheetUtils.IsWorksheet(hostObj));
        }

        /// <summary>
        /// Checks the application's current ActiveSheet instead of the sheet being left. When there
        /// is no active sheet, the state is left as it was.
        /// </summary>
        private void adxExcelEvents_SheetDeactivate(object sender, object hostObj)
        {
            object objActSheet = null;
            try
            {
                objActSheet = adxExcelUtils.Application.ActiveSheet;
                if (objActSheet != null)
                {
                    EnableButtons(adxWorksheetUtils.IsWorksheet(objActSheet));
                }
            }
            finally
            {
                // Runs even if reading ActiveSheet throws, so the COM reference taken here is
                // still released.
                adxUtils.ReleaseComObject(objActSheet);
            }
        }

        private void adxExcelEvents_WindowActivate(object sender, object hostObj, object window)
        {
            object objActSheet = null;
            try
            {
                // WindowState is read by late binding with Excel's culture. A minimized window
                // disables the buttons whatever sheet it shows.
                Excel.XlWindowState xlState = (Excel.XlWindowState)window.GetType().InvokeMember("WindowState", BindingFlags.GetProperty, null, window, null, adxExcelUtils.Application.excelCulture);
                objActSheet = (window as Excel.Window).ActiveSheet;
                EnableButtons((xlState != Excel.XlWindowState.xlMinimized) && adxWorksheetUtils.IsWorksheet(objActSheet));
            }
            finally
            {
                adxUtils.ReleaseComObject(objActSheet);
            }
        }

        /// <summary>
        /// This handler can only disable the buttons, never enable them. Otherwise the state is
        /// left unchanged.
        /// </summary>
        private void adxExcelEvents_WindowDeactivate(object sender, object hostObj, object window)
        {
            Excel.Workbooks workb = null;
            Excel.Workbook activeWorkbook = null;
            try
            {
                activeWorkbook = adxExcelUtils.Application.ActiveWorkbook;
                workb = adxExcelUtils.Application.Workbooks;
                // For example, when the only open workbook's window is deactivated, Count is 1 and
                // the buttons are disabled. With two workbooks open and one still active, nothing
                // changes.
                if ((activeWorkbook == null) || (workb.Count <= 1))
                {
                    EnableButtons(false);
                }
            }
            finally
            {
                adxUtils.ReleaseComObject(activeWorkbook);
                adxUtils.ReleaseComObject(workb);
            }
        }

        /// <summary>
        /// Uses the same rule as WindowActivate, so minimizing disables the buttons and restoring
        /// over a worksheet enables them again.
        /// </summary>
        private void adxExcelEvents_WindowResize(object sender, object hostObj, object window)
        {
            object objActSheet = null;
            try
            {
                Excel.XlWindowState xlState = (Excel.XlWindowState)window.GetType().InvokeMember("WindowState", BindingFlags.GetProperty, null, window, null, adxExcelUtils.Application.excelCulture);
                objActSheet = (window as Excel.Window).ActiveSheet;
                EnableButtons((xlState != Excel.XlWindowState.xlMinimized) && adxWorksheetUtils.IsWorksheet(objActSheet));
            }
            finally
            {
                adxUtils.ReleaseComObject(objActSheet);
            }
        }

    }
}
