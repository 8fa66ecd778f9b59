/*
 * Builds the ribbon tab, group, menu and Random Fill button, registers the random fill pane class
 * with a task panes manager, and hands the button and the application events to an
 * ExcelButtonEnabledStateHandler. When the module initializes, it passes the host application to
 * adxExcelUtils.Init and stores itself and the pane item in AddinManager's single instance. A
 * click on the button sets AddinManager's enableTaskPane flag and then asks for the pane.
 */
using System;
using System.Runtime.InteropServices;
using AddinExpress.MSO;
using AddinExpress.XL;
using AddinExpress.AddIns.Common;
using AddinExpress.AddIns.XL;
using Excel = Microsoft.Office.Interop.Excel;

namespace AddinExpress.AddIns.xlRandomFill
{
	/// <summary>
	/// The module that Excel loads: the ribbon button that opens the Random Generator pane.
	/// </summary>
	[ComVisible(true)]
	public class AddinModule : ADXAddinModule
	{
		private ADXRibbonTab adxRibbonTab;
		private ADXRibbonGroup adxRibbonGroup1;
		private ADXRibbonMenu ribbonMenu;
		private ADXRibbonButton adxRibbonButtonRFill;
		private ADXExcelTaskPanesManager adxExcelTaskPanesManager;
		private ADXExcelTaskPanesCollectionItem adxExcelTaskPanesCollectionItem;
		private ADXExcelAppEvents adxExcelEvents;
		private ExcelButtonEnabledStateHandler buttonStateHandler;

		public AddinModule()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.adxRibbonTab = new ADXRibbonTab(this);
			this.adxRibbonTab.Caption = Localization.ui.adxRibbonCaption;
			this.adxRibbonGroup1 = new ADXRibbonGroup(this);
			this.adxRibbonGroup1.Caption = Localization.ui.adxRibbonGroup1Caption;
			this.ribbonMenu = new ADXRibbonMenu(this);
			this.ribbonMenu.Caption = Localization.ui.ribbonMenuCaption;
			this.ribbonMenu.ScreenTip = Localization.ui.ribbonMenuScreenTip;
			this.ribbonMenu.SuperTip = Localization.ui.ribbonMenuSuperTip;
			this.adxRibbonButtonRFill = new ADXRibbonButton(this);
			this.adxRibbonButtonRFill.Caption = Localization.ui.adxRibbonButtonRFillCaption;
			this.adxRibbonButtonRFill.ScreenTip = Localization.ui.adxRibbonButtonRFillScreenTip;
			this.adxRibbonButtonRFill.SuperTip = Localization.ui.adxRibbonButtonRFillSuperTip;
			this.adxRibbonButtonRFill.Click += new EventHandler(this.onRibbonButtonRFill_Click);

			this.adxExcelTaskPanesManager = new ADXExcelTaskPanesManager(this);
			this.adxExcelTaskPanesCollectionItem = new ADXExcelTaskPanesCollectionItem();
			this.adxExcelTaskPanesCollectionItem.TaskPaneClass = typeof(TaskPaneRandomFill);
			this.adxExcelTaskPanesManager.Items.Add(this.adxExcelTaskPanesCollectionItem);

			this.adxExcelEvents = new ADXExcelAppEvents(this);
			this.buttonStateHandler = new ExcelButtonEnabledStateHandler(this.adxExcelEvents, null, new IADXRibbonComponent[] { this.adxRibbonButtonRFill });

			this.AddinInitialize += new EventHandler(this.on_AddinInitialize);
		}

		private void on_AddinInitialize(object sender, EventArgs e)
		{
			adxExcelUtils.Init(this.HostApplication as Excel._Application);
			AddinManager.Getinstance().Module = this;
			AddinManager.Getinstance().TaskPaneItem = this.adxExcelTaskPanesCollectionItem;
		}

		private void onRibbonButtonRFill_Click(object sender, EventArgs e)
		{
			// The flag is set before ShowTaskPane because the pane's before-show handler reads it
			// during that call.
			AddinManager.Getinstance().enableTaskPane = true;
			this.adxExcelTaskPanesCollectionItem.ShowTaskPane();
		}
	}
}
