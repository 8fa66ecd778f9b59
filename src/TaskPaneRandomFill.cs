/*
 * A docked Excel task pane that collects the settings for filling a range with random integers,
 * reals, dates, booleans, custom-list items and strings. The constructor builds the controls,
 * applies the localized captions and restores the saved settings into them. From those settings it
 * decides whether Generate is enabled and which control gets focus. onMainPanel_SizeChanged places
 * the paired From/To editors around the middle of the panel, and registrySave copies the control
 * state back into an adxRegistry object. ProcessCmdKey handles F1 and Enter, and the range address
 * comes from the current Excel selection.
 */
using System;
using AddinExpress.AddIns.AdxControls;
using AddinExpress.AddIns.Templates.Localization;

namespace AddinExpress.AddIns.xlRandomFill
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public partial class TaskPaneRandomFill : AddinExpress.XL.ADXExcelTaskPane
	{ 
		/// <summary>
		/// Backing list for ValuesList; the constructor sets it to an empty list before
		/// registryLoad runs.
		/// </summary>
		System.Collections.Generic.List<object> fValues;
		/// <summary>
		/// Backing flag for the public Stop property; it starts false.
		/// </summary>
		bool fStop = false;
		/// <summary>
		/// Cleared by ProcessCmdKey when Enter is pressed in the range box.
		/// </summary>
		bool excelEventsDisabled = false;
		bool rangeCustomList = false;

		private System.ComponentModel.IContainer components;
		private AddinExpress.AddIns.Templates.TaskPaneTemplate mainTemplate;
		public AddinExpress.AddIns.Templates.CustomControls.SelectRangeButtonEdit textBoxRange;
		private Label labelFrom;
		public Spinner spinnerToInt;
		public Spinner spinnerFromInt;
		private Label labelToReal;
		private Label labelFromReal;
		public Spinner spinnerToReal;
		public DateTimePicker dateTo;
		public DateTimePicker dateFrom;
		private Label labelToDate;
		private Label labelFromDate;
		private Panel panelBoolean;
		private Panel panelString;
		private ComboBox comboBoxBoolean;
		private ComboBox comboBoxMask;
		private ComboBox comboBoxCustomCharSet;
		public CheckBox checkBoxWorkday;
		public CheckBox checkBoxWeekend;
		private RadioButton radioMask;
		private RadioButton radioLength;
		private CheckBox checkBoxAZ;
		private CheckBox checkBoxSymbol;
		private CheckBox checkBoxDigits;
		private CheckBox checkBoxSpace;
		private CheckBox checkBoxHexadecimal;
		private CheckBox checkBoxCustom;
		private CheckBox checkBoxAZShift;
		public CheckBox checkBoxUniqueValuesReal;
		public CheckBox checkBoxUniqueValuesDate;
		private CheckBox checkBoxUniqueValuesCustomList;
		public CheckBox checkBoxUniqueValuesBool;
		public CheckBox checkBoxUniqueValuesInt;
		private Panel panelCustom;
		private Table treeCustomList;
		private TableColumn tableColumnName;
		private TableColumn tableColumnID;
		private Panel panelCustomList;
		private Panel panelCustomList2;
		private Button buttonCreate;
		private Button buttonDelete;
		private Button buttonNew;
		private Label labelValue;
		private ContextMenu contextMenu;
		private ContextMenuItem contextNew;
		private ContextMenuItem contextDelete;
		private ContextMenuItem contextCreate;
		private Panel panelInteger2;
		private Panel panelReal2;
		private Panel panelDate2;
		private Panel panelCustom3;
		private Spinner spinnerLength;
		private Spinner spinnerFromReal;
		private Panel panelReal3;
		private Panel panelAllControls;
		private Panel panelInteger;
		private ExpandablePanel expandablePanelString;
		private ExpandablePanel expandablePanelCustom;
		private ExpandablePanel expandablePanelBoolean;
		private ExpandablePanel expandablePanelDate;
		private ExpandablePanel expandablePanelReal;
		private ExpandablePanel expandablePanelInteger;
		private Panel panelReal;
		private Panel panelDate;
		private Label labelTo;
		private Panel panelButton;
		private Button buttonGenerate;
		
		/// <summary>
		/// Gap in pixels between the panel's midpoint and the second (To) editor of each pair;
		/// given at 96 DPI and scaled once in the constructor.
		/// </summary>
		int secondEditorLocation = 20;
		/// <summary>
		/// Amount subtracted from half the panel width to get each paired editor's width; also
		/// scaled once in the constructor, before the first layout pass.
		/// </summary>
		int editorWidthDiff = 67;
		
		public System.Collections.Generic.List<object> ValuesList 
		{ 
			get { return fValues; }
			set { fValues = value; }
		}

		public bool Stop 
		{ 
			get { return fStop; }
			set { fStop = value; }
		}

		/// <summary>
		/// StringToHGlobalUni copies the string into unmanaged memory when the pane is created;
		/// that block stays allocated until Marshal.FreeHGlobal is called on the pointer.
		/// </summary>
		IntPtr strIntPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(AddinExpress.AddIns.xlRandomFill.Localization.strings.ProductNameShort);

        /// <summary>
        /// Exposes the range editor through its TextBox base type, so callers need not know the
        /// SelectRangeButtonEdit type.
        /// </summary>
        internal TextBox editRangeControl
        {
            get
            {
                return this.textBoxRange;
            }

        }
        IntPtr shownForHost = IntPtr.Zero;


        string fUsedRangeAddress = System.String.Empty;


		bool enabledBtnDelete = true;

		IntPtr msg_set_menu_visible = (IntPtr)65;

		/// <summary>
		/// Looks up the host on every access and casts it with "as", so it yields null under a host
		/// that is not an Excel _Application; applyLanguage dereferences it, so the constructor
		/// needs an Excel host.
		/// </summary>
		public Microsoft.Office.Interop.Excel._Application ExcelApp
		{
			get
			{
                return AddinManager.Getinstance().Module.HostApplication as Microsoft.Office.Interop.Excel._Application;
			}
		}


		/// <summary>
		/// Chooses the focus target by priority. Generate comes first if enabled. Next is the
		/// custom char-set combo, when Custom is checked but no characters are typed. Otherwise the
		/// Shift letters check box gets focus. Example: all panels collapsed, Custom checked and
		/// combo empty, so the combo gets focus.
		/// </summary>
		private void setActiveControl()
		{
			if (this.buttonGenerate.Enabled == true)
			{
				this.buttonGenerate.Focus();
				return;
			}
			if (checkBoxCustom.Checked == true && comboBoxCustomCharSet.Text.Length == 0)
			{
				comboBoxCustomCharSet.Focus();
				return;
			}
			checkBoxAZShift.Focus();
		}
		
		/// <summary>
		/// Construction order matters: captions, then saved settings, then layout, then the
		/// Generate and focus decisions that read the restored state.
		/// </summary>
		public TaskPaneRandomFill():base()
		{
			// Called on the pane before InitializeComponent creates the child controls.
			Common.adxUtils.Fix9728ToShowToolTip(this);
			this.InitializeComponent();
        
            this.mainTemplate.ThreadInfoProperties = Consts.GetThreadInfoProperties();

			this.Icon = new System.Drawing.Icon(AddinImages.random_generator_all_16_64, 
				Common.DPIUtils.GetSizeFromDpiInt(16), Common.DPIUtils.GetSizeFromDpiInt(16));

			// Runs before registryLoad because registryLoad sets comboBoxBoolean.SelectedIndex,
			// which relies on the two items added here.
			this.applyLanguage();

			// Created before the saved settings and custom lists are loaded, so the list exists
			// for any step that follows.
			this.ValuesList = new System.Collections.Generic.List<object>();
			this.registryLoad();
            this.controlsInitialize();
			getCustomListContent(0, true);

			// DPI relocation runs after the saved values are in the controls and before the pixel
			// constants below are scaled for the layout pass.
			AddinExpress.AddIns.Common.DPIUtils.RelocateDPIManually(this, true);
			AddinExpress.AddIns.Common.DPIUtils.DecreaseFontSize4XP(this);
			this.Refresh();

			// Scaled here, after RelocateDPIManually and before the direct layout call, so the
			// first layout already uses DPI-adjusted gaps; e.g. 20 at 96 DPI is meant to grow in
			// step with a larger DPI.
			secondEditorLocation = Common.DPIUtils.GetSizeFromDpiInt(secondEditorLocation);
			editorWidthDiff = Common.DPIUtils.GetSizeFromDpiInt(editorWidthDiff);
						
			// Runs the resize handler once by hand; the handler ignores its arguments, so null
			// EventArgs is fine.
			this.onMainPanel_SizeChanged(this, null);

			this.textBoxRange.CheckRangeAddress = true;
			this.textBoxRange.SelectRange = true;
			this.textBoxRange.SelectRangeButtonVisible = false;

			// Hands the Generate button and its panel to the template so the template can manage
			// the action button.
			this.mainTemplate.ActionButton = this.buttonGenerate;
			this.mainTemplate.ActionButtonParent = this.panelButton;
			this.mainTemplate.ControlBeforeActionButton = null;

            // Generate is enabled only if at least one of the six value-type panels is expanded;
            // their states come from registryLoad, so this check must follow it.
            if (this.expandablePanelInteger.Expanded == false
                && this.expandablePanelReal.Expanded == false
                && this.expandablePanelDate.Expanded == false
                && this.expandablePanelBoolean.Expanded == false
                && this.expandablePanelCustom.Expanded == false
                && this.expandablePanelString.Expanded == false)
            {
                this.buttonGenerate.Enabled = false;
            }
            else
            {
                this.buttonGenerate.Enabled = true;
            }

			// Must follow the Enabled decision above, because setActiveControl tests
			// buttonGenerate.Enabled first.
			this.setActiveControl();

			// The focus handlers are attached last, so focus changes made during construction do
			// not reach them.
			this.textBoxRange.GotFocus += new EventHandler(this.onTextBoxRange_GotFocus);
			this.textBoxRange.LostFocus += new EventHandler(this.onTextBoxRange_LostFocus);
		}

		private void applyLanguage()
		{
			this.textBoxRange.Placeholder = AddinExpress.AddIns.Templates.Localization.ui.SelectRangePlaceholder;

			this.labelToReal.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.labelControlToText;
			this.buttonGenerate.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.btnGenerateText;

			this.expandablePanelString.Caption = AddinExpress.AddIns.xlRandomFill.Localization.ui.expandablePanelStringCaption;

			this.panelString.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.gpcStringText;
			this.radioMask.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.rbMaskCaption;
			this.radioLength.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.rbLengthCaption;
			this.checkBoxAZ.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.chbAZCaption;
			this.checkBoxSymbol.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.chbSymbolCaption;
			this.checkBoxDigits.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.chbDigitsCaption;
			this.checkBoxSpace.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.chbSpaceCaption;
			this.checkBoxHexadecimal.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.chbHexadecimalCaption;
			this.checkBoxCustom.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.chbCustomCaption;
			this.checkBoxAZShift.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.chbAZ_ShiftCaption;

			this.expandablePanelCustom.Caption = AddinExpress.AddIns.xlRandomFill.Localization.ui.expandablePanelCustomCaption;

			this.contextNew.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.miNewCListText;
			this.contextDelete.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.miDeleteText;
			this.checkBoxUniqueValuesCustomList.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.UniqueValuesCaption;
			this.contextCreate.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.miCreateWSheetsText;
			this.buttonDelete.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.btnDeleteCustomListText;
			this.buttonNew.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.btnNewListText;
			this.buttonNew.SetTooltip(AddinExpress.AddIns.xlRandomFill.Localization.ui.toolTipText);

			this.expandablePanelBoolean.Caption = AddinExpress.AddIns.xlRandomFill.Localization.ui.expandablePanelBooleanCaption;

			this.checkBoxUniqueValuesBool.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.UniqueValuesCaption;

			this.labelValue.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.labelControl7Text;

			// The display text is set before the item list is rebuilt; registryLoad later picks
			// the saved entry by index.
			this.comboBoxBoolean.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.comboBoxBooleanEditValue1;
			this.comboBoxBoolean.Items.Clear();
			this.comboBoxBoolean.Items.AddRange(new object[] {
			AddinExpress.AddIns.xlRandomFill.Localization.ui.comboBoxBooleanEditValue1,
			AddinExpress.AddIns.xlRandomFill.Localization.ui.comboBoxBooleanEditValue2});

            this.expandablePanelDate.Caption = AddinExpress.AddIns.xlRandomFill.Localization.ui.expandablePanelDateCaption;

            this.labelToDate.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.labelControlToText;
			this.labelFromDate.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.labelControlFromText;

			this.checkBoxUniqueValuesDate.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.UniqueValuesCaption;
			this.checkBoxWorkday.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.chbWorkdayCaption;
			this.checkBoxWeekend.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.chbWeekendCaption;

			this.expandablePanelReal.Caption = AddinExpress.AddIns.xlRandomFill.Localization.ui.expandablePanelRealCaption;

			this.labelFromReal.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.labelControlFromText;
			this.labelToReal.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.labelControlToText;
			this.checkBoxUniqueValuesReal.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.UniqueValuesCaption;

			this.expandablePanelInteger.Caption = AddinExpress.AddIns.xlRandomFill.Localization.ui.expandablePanelIntegerCaption;

			this.checkBoxUniqueValuesInt.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.UniqueValuesCaption;
			this.labelTo.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.labelControlToText;
			this.labelFrom.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.labelControlFromText;

			this.Text = AddinExpress.AddIns.xlRandomFill.Localization.ui.FormName;
            // Changes the current culture's decimal separator on this thread so that number text
            // follows Excel. Excel's own separator is used when Excel overrides the system ones;
            // otherwise the startup culture's separator is used. Example: Excel set to use ","
            // while the system uses "." gives ",".
            if (!ExcelApp.UseSystemSeparators)
            {
                System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator = ExcelApp.DecimalSeparator;
            }
            else
            {
                System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator = AddinExpress.AddIns.XL.adxExcelUtils.Application.SystemStartupCulture.NumberFormat.NumberDecimalSeparator;
            }
		}

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)	
		{
			// F1 opens the product help for the host Office version; returning true stops the key
			// from reaching the pane or Excel.
			if (keyData == System.Windows.Forms.Keys.F1) {
				Common.adxHtmlHelp.ShowHelpWithHostVersion(AddinExpress.AddIns.xlRandomFill.Localization.strings.ProductHelpLink, AddinExpress.AddIns.XL.adxExcelUtils.Application.HelpUrlOfficeVersion);
				return true;
			}

			// Enter in the range box is consumed even if the selection is not a Range. It takes
			// the address of the current Excel selection instead of the typed text. A selected
			// chart or shape leaves the address unchanged.
			if ((keyData == System.Windows.Forms.Keys.Return) && (this.textBoxRange.InnerTextBox.Focused))
			{	
				excelEventsDisabled = false;
				
				object selectedExcelObj;
	            selectedExcelObj=ExcelApp.Selection;
	            if(selectedExcelObj!=null && selectedExcelObj is Microsoft.Office.Interop.Excel.Range)
	            {
                    // GetLocalAddress is used so the address is in the user's local reference
                    // style.
                    usedRangeAddress = AddinExpress.AddIns.XL.adxRangeUtils.GetLocalAddress((selectedExcelObj as Microsoft.Office.Interop.Excel.Range));
	            }
				return true;	
			}
			
			return base.ProcessCmdKey (ref msg, keyData);
		}

		/// <summary>
		/// Lays out the controls by panel width. Each From/To pair gets half the panel minus
		/// editorWidthDiff, the To label sits just left of the midpoint, and the To editor starts
		/// secondEditorLocation past it. Example at 96 DPI with width 300: editors are 83 wide,
		/// labelTo is at 149 and the To editor at 170.
		/// </summary>
		private void onMainPanel_SizeChanged(object sender, EventArgs e)
		{
			// The range box stretches from its left edge to the template's content width, less the
			// standard right indent.
			this.textBoxRange.Size = new System.Drawing.Size(
				this.mainTemplate.ContentWidth - this.textBoxRange.Left - Common.DPIUtils.DefaultPanelRightIndent, 
				this.textBoxRange.Height);

			this.spinnerFromInt.Size = new System.Drawing.Size(this.panelAllControls.Width / 2 - editorWidthDiff, this.spinnerFromInt.Height);
			this.spinnerToInt.Size = new System.Drawing.Size(this.panelAllControls.Width / 2 - editorWidthDiff, this.spinnerToInt.Height);
			this.labelTo.Location = new System.Drawing.Point(this.panelAllControls.Width / 2 - 1, this.labelTo.Location.Y);
			this.spinnerToInt.Location = new System.Drawing.Point(this.panelAllControls.Width / 2 + secondEditorLocation, this.spinnerToInt.Location.Y);

			this.spinnerFromReal.Size = new System.Drawing.Size(this.panelAllControls.Width / 2 - editorWidthDiff, this.spinnerFromReal.Height);
			this.spinnerToReal.Size = new System.Drawing.Size(this.panelAllControls.Width / 2 - editorWidthDiff, this.spinnerToReal.Height);
			this.labelToReal.Location = new System.Drawing.Point(this.panelAllControls.Width / 2 - 1, this.labelToReal.Location.Y);
			this.spinnerToReal.Location = new System.Drawing.Point(this.panelAllControls.Width / 2 + secondEditorLocation, this.spinnerToReal.Location.Y);

			this.dateFrom.Size = new System.Drawing.Size(this.panelAllControls.Width / 2 - editorWidthDiff, this.dateFrom.Height);
			this.dateTo.Size = new System.Drawing.Size(this.panelAllControls.Width / 2 - editorWidthDiff, this.dateTo.Height);
            this.labelToDate.Location = new System.Drawing.Point(this.panelAllControls.Width / 2 - 1, this.labelToDate.Location.Y);
            this.dateTo.Location = new System.Drawing.Point(this.panelAllControls.Width / 2 + secondEditorLocation, this.dateTo.Location.Y);

			// The boolean combo has no partner, so only its width follows the half-panel rule.
			this.comboBoxBoolean.Size = new System.Drawing.Size(this.panelAllControls.Width / 2 - editorWidthDiff, this.comboBoxBoolean.Height);

			// The char-set and mask combos, and the custom-list table, stretch to the right edge;
			// the table also takes panelCustom3's full height.
			this.comboBoxCustomCharSet.Size = new System.Drawing.Size(this.panelAllControls.Width - this.comboBoxCustomCharSet.Left - Common.DPIUtils.DefaultPanelRightIndent, this.comboBoxCustomCharSet.Height);
			this.comboBoxMask.Size			= new System.Drawing.Size(this.panelAllControls.Width - this.comboBoxMask.Left - Common.DPIUtils.DefaultPanelRightIndent, this.comboBoxMask.Height);
			this.treeCustomList.Size		= new System.Drawing.Size(this.panelCustom3.Width - this.treeCustomList.Left - Common.DPIUtils.DefaultPanelRightIndent, this.panelCustom3.Height);
		}

		/// <summary>
		/// Called after registryLoad in the constructor, so checkedStrings sees the restored
		/// check-box states.
		/// </summary>
		private void controlsInitialize()
		{
			checkedStrings();
		}
		 
		/// <summary>
		/// Copies every setting from the controls into a new adxRegistry object, mirroring the
		/// fields that registryLoad reads.
		/// </summary>
		private void registrySave()
		{
			adxRegistry rg = new adxRegistry();
			rg.toFloat = spinnerToReal.Value;
			rg.fromFloat = spinnerFromReal.Value;
			// For a fractional decimal or double Value, Convert.ToInt32 rounds halves to even (2.5
			// becomes 2, 3.5 becomes 4). It throws OverflowException outside the Int32 range.
			rg.toInt = Convert.ToInt32(spinnerToInt.Value);
			rg.fromInt = Convert.ToInt32(spinnerFromInt.Value);
			rg.toDate = this.dateTo.Value;
			rg.fromDate = this.dateFrom.Value;
			rg.isWeekend = this.checkBoxWeekend.Checked;
			rg.isWorkday = this.checkBoxWorkday.Checked;
			// isUniqueValuesSimple and isUniqueValuesInteger are both taken from the integer check
			// box.
			rg.isUniqueValuesSimple = this.checkBoxUniqueValuesInt.Checked;
			rg.isUniqueValuesCustom = this.checkBoxUniqueValuesCustomList.Checked;
			rg.chbAZ = this.checkBoxAZ.Checked;
			rg.chbAZ_Shift = this.checkBoxAZShift.Checked;
			rg.isUniqueValuesInteger = this.checkBoxUniqueValuesInt.Checked;
			rg.isUniqueValuesReal = this.checkBoxUniqueValuesReal.Checked;
			rg.isUniqueValuesDate = this.checkBoxUniqueValuesDate.Checked;
			rg.isUniqueValuesBool = this.checkBoxUniqueValuesBool.Checked;
			rg.rbLength = this.radioLength.Checked;
			rg.rbMask = this.radioMask.Checked;
			rg.edLengthValue = Convert.ToInt32(spinnerLength.Value);
			rg.edMaskValue = this.comboBoxMask.Text;
			rg.IntegerContainer = this.expandablePanelInteger.Expanded;
			rg.RealContainer = this.expandablePanelReal.Expanded;
			rg.DateContainer = this.expandablePanelDate.Expanded;
			rg.BooleanContainer = this.expandablePanelBoolean.Expanded;
			rg.CustomListContainer = this.expandablePanelCustom.Expanded;
			rg.StringsContainer = this.expandablePanelString.Expanded;	

			// The mask items are copied one by one into a growing array; an empty combo gives a
			// zero-length array, not null.
			string[] array = new string[] { };
			for (int i = 0; i <= this.comboBoxMask.Items.Count - 1; i++)
			{
				Array.Resize(ref array, i + 1);
				array[i] = this.comboBoxMask.Items[i].ToString();
			}
			rg.edMaskList = array;
			
			// The char-set history is copied the same way.
			string[] array2 = new string[] { };
			for (int i = 0; i <= this.comboBoxCustomCharSet.Items.Count - 1; i++)
			{
				Array.Resize(ref array2, i + 1);
				array2[i] = this.comboBoxCustomCharSet.Items[i].ToString();
			}
			rg.edCustomCharSetList = array2;
			
			rg.edCustomCharSetValue = this.comboBoxCustomCharSet.Text;
			rg.chbCustom = this.checkBoxCustom.Checked;
			rg.chbHexadecimal = this.checkBoxHexadecimal.Checked;
			rg.chbDigits = this.checkBoxDigits.Checked;
			rg.chbSpace = this.checkBoxSpace.Checked;
			rg.chbSymbol = this.checkBoxSymbol.Checked;

			// Only the boolean choice's index is stored, not its localized text, so the saved
			// value works across UI languages.
			rg.comboBoxEdit1Index = this.comboBoxBoolean.SelectedIndex;
		}
		
		/// <summary>
		/// Order matters: panel expansion states are restored before the constructor decides
		/// whether Generate is enabled, and mask text is set after the item list is replaced.
		/// </summary>
		private void registryLoad()
		{
			adxRegistry rg = new adxRegistry();
			this.spinnerFromInt.Value = rg.fromInt;
			this.spinnerToInt.Value = rg.toInt;
			this.spinnerToReal.Value = rg.toFloat;
			this.spinnerFromReal.Value = rg.fromFloat;
			this.dateFrom.Value = rg.fromDate;
			this.dateTo.Value = rg.toDate;
			this.checkBoxWeekend.Checked = rg.isWeekend;
			this.checkBoxWorkday.Checked = rg.isWorkday;
			this.checkBoxUniqueValuesInt.Checked = rg.isUniqueValuesInteger;
			this.checkBoxUniqueValuesCustomList.Checked = rg.isUniqueValuesCustom;
			this.checkBoxUniqueValuesReal.Checked = rg.isUniqueValuesReal;
			this.checkBoxUniqueValuesDate.Checked = rg.isUniqueValuesDate;
			this.checkBoxUniqueValuesBool.Checked = rg.isUniqueValuesBool;
			this.expandablePanelInteger.Expanded = rg.IntegerContainer;
			this.expandablePanelReal.Expanded = rg.RealContainer;
			this.expandablePanelDate.Expanded = rg.DateContainer;
			this.expandablePanelBoolean.Expanded = rg.BooleanContainer;
			this.expandablePanelCustom.Expanded = rg.CustomListContainer;
			this.expandablePanelString.Expanded = rg.StringsContainer;
			this.checkBoxAZ.Checked = rg.chbAZ;
			this.checkBoxAZShift.Checked = rg.chbAZ_Shift;
			this.radioLength.Checked = rg.rbLength;
			this.radioMask.Checked = rg.rbMask;
			this.spinnerLength.Value = rg.edLengthValue;
			// The list is replaced only when a saved list exists, so defaults from the designer stay
			// otherwise; the mask text is set after it, so that the reload does not clear it.
			if (rg.edMaskList != null) 
			{
				this.comboBoxMask.Items.Clear();
				this.comboBoxMask.Items.AddRange(rg.edMaskList);
			}
			this.comboBoxMask.Text = rg.edMaskValue;
			if (rg.edCustomCharSetList != null) 
			{
				this.comboBoxCustomCharSet.Items.Clear();
				this.comboBoxCustomCharSet.Items.AddRange(rg.edCustomCharSetList);
			}

			this.comboBoxCustomCharSet.Text = rg.edCustomCharSetValue;
			this.checkBoxCustom.Checked = rg.chbCustom;
			this.checkBoxHexadecimal.Checked = rg.chbHexadecimal;
			this.checkBoxDigits.Checked = rg.chbDigits;
			this.checkBoxSpace.Checked = rg.chbSpace;
			this.checkBoxSymbol.Checked = rg.chbSymbol;

			this.comboBoxBoolean.SelectedIndex = rg.comboBoxEdit1Index;
		}

		/// <summary>
		/// Fills R from the "XLDESK" child window of this pane. If no such window is found, R keeps
		/// Left and Right at zero and Top as passed in. Left and Top are then reduced modulo the
		/// DPI divided by 72. Right and Bottom keep the window rectangle.
		/// </summary>
		private void calcPosition(System.Windows.Forms.Control Ctrl, ref AddinExpress.AddIns.Windows.NativeMethods.RECT R) 
		{
			R.Left = 0;
			R.Right = 0;			
			float ppi_dpi_x = 0;
			float ppi_dpi_y = 0;
			// The search is limited to direct children of this pane's own handle, starting with
			// the first child.
			IntPtr Desk = AddinExpress.AddIns.Windows.NativeMethods.FindWindowEx(this.Handle,IntPtr.Zero,"XLDESK",IntPtr.Zero);
			if (Desk != IntPtr.Zero) {AddinExpress.AddIns.Windows.NativeMethods.GetWindowRect(Desk, out R);}
			// The screen DC is only read for its logical pixels per inch.
			IntPtr hdc = AddinExpress.AddIns.Windows.NativeMethods.GetDC(IntPtr.Zero);
			try
			{
				// Dividing by 72 gives pixels per point, e.g. 96/72 gives 1 after the cast and
				// 144/72 gives 2.
				ppi_dpi_x = AddinExpress.AddIns.Windows.NativeMethods.GetDeviceCaps(hdc,AddinExpress.AddIns.Windows.NativeMethods.DeviceCap.LOGPIXELSX) / 72;
				ppi_dpi_y = AddinExpress.AddIns.Windows.NativeMethods.GetDeviceCaps(hdc,AddinExpress.AddIns.Windows.NativeMethods.DeviceCap.LOGPIXELSY)/72;
			}
			finally
			{
				// Released in finally, so the DC is returned even if a GetDeviceCaps call throws.
				AddinExpress.AddIns.Windows.NativeMethods.ReleaseDC(IntPtr.Zero,hdc);
			}
			
			// ClientRectangle always starts at 0,0, so this is (-R.Left) modulo the divisor. At 96
			// DPI the divisor is 1 and Left becomes 0. At 144 DPI a window at x=101 gives -1,
			// because a C# remainder keeps the sign of the dividend.
			R.Left = (Ctrl.ClientRectangle.X - R.Left) % (Int32)ppi_dpi_x;
			// Top adds the control's height plus 5 before the modulo, with the same sign rule as
			// Left.
			R.Top = (Ctrl.ClientRectangle.Y - R.Top + Ctrl.Height + 5) % (Int32)ppi_dpi_y;
		}
	}
}
