namespace AddinExpress.AddIns.xlRandomFill
{
    using AddinExpress.AddIns.Common;
    using AddinExpress.AddIns.Templates;
    using AddinExpress.AddIns.AdxControls;
    using AddinExpress.XL;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using xlRandomFill;

    public partial class TaskPaneRandomFill : ADXExcelTaskPane
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskPaneRandomFill));
            mainTemplate = new TaskPaneTemplate();
            textBoxRange = new Templates.CustomControls.SelectRangeButtonEdit();
            panelAllControls = new AdxControls.Panel();
            panelButton = new AdxControls.Panel();
            buttonGenerate = new AdxControls.Button();
            expandablePanelString = new AdxControls.ExpandablePanel();
            panelString = new AdxControls.Panel();
            comboBoxMask = new AdxControls.ComboBox();
            radioMask = new AdxControls.RadioButton();
            radioLength = new AdxControls.RadioButton();
            spinnerLength = new AdxControls.Spinner();
            comboBoxCustomCharSet = new AdxControls.ComboBox();
            checkBoxAZ = new AdxControls.CheckBox();
            checkBoxSymbol = new AdxControls.CheckBox();
            checkBoxDigits = new AdxControls.CheckBox();
            checkBoxSpace = new AdxControls.CheckBox();
            checkBoxHexadecimal = new AdxControls.CheckBox();
            checkBoxCustom = new AdxControls.CheckBox();
            checkBoxAZShift = new AdxControls.CheckBox();
            expandablePanelCustom = new AdxControls.ExpandablePanel();
            panelCustom = new AdxControls.Panel();
            panelCustom3 = new AdxControls.Panel();
            treeCustomList = new AdxControls.Table();
            tableColumnName = new AdxControls.TableColumn();
            tableColumnID = new AdxControls.TableColumn();
            panelCustomList = new AdxControls.Panel();
            checkBoxUniqueValuesCustomList = new AdxControls.CheckBox();
            panelCustomList2 = new AdxControls.Panel();
            buttonCreate = new AdxControls.Button();
            buttonDelete = new AdxControls.Button();
            buttonNew = new AdxControls.Button();
            expandablePanelBoolean = new AdxControls.ExpandablePanel();
            panelBoolean = new AdxControls.Panel();
            checkBoxUniqueValuesBool = new AdxControls.CheckBox();
            labelValue = new AdxControls.Label();
            comboBoxBoolean = new AdxControls.ComboBox();
            expandablePanelDate = new AdxControls.ExpandablePanel();
            panelDate = new AdxControls.Panel();
            panelReal2 = new AdxControls.Panel();
            panelDate2 = new AdxControls.Panel();
            dateTo = new AdxControls.DateTimePicker();
            labelToDate = new AdxControls.Label();
            dateFrom = new AdxControls.DateTimePicker();
            labelFromDate = new AdxControls.Label();
            checkBoxUniqueValuesDate = new AdxControls.CheckBox();
            checkBoxWorkday = new AdxControls.CheckBox();
            checkBoxWeekend = new AdxControls.CheckBox();
            expandablePanelReal = new AdxControls.ExpandablePanel();
            panelReal = new AdxControls.Panel();
            panelReal3 = new AdxControls.Panel();
            labelFromReal = new AdxControls.Label();
            labelToReal = new AdxControls.Label();
            spinnerFromReal = new AdxControls.Spinner();
            checkBoxUniqueValuesReal = new AdxControls.CheckBox();
            spinnerToReal = new AdxControls.Spinner();
            expandablePanelInteger = new AdxControls.ExpandablePanel();
            panelInteger = new AdxControls.Panel();
            panelInteger2 = new AdxControls.Panel();
            checkBoxUniqueValuesInt = new AdxControls.CheckBox();
            labelTo = new AdxControls.Label();
            spinnerToInt = new AdxControls.Spinner();
            spinnerFromInt = new AdxControls.Spinner();
            labelFrom = new AdxControls.Label();
            contextMenu = new AdxControls.ContextMenu();
            contextNew = new AdxControls.ContextMenuItem();
            contextDelete = new AdxControls.ContextMenuItem();
            contextCreate = new AdxControls.ContextMenuItem();
            mainTemplate.HeaderPanel.SuspendLayout();
            mainTemplate.InnerPanel.SuspendLayout();
            panelAllControls.SuspendLayout();
            panelButton.SuspendLayout();
            expandablePanelString.PanelControls.SuspendLayout();
            panelString.SuspendLayout();
            expandablePanelCustom.PanelControls.SuspendLayout();
            panelCustom.SuspendLayout();
            panelCustom3.SuspendLayout();
            panelCustomList.SuspendLayout();
            panelCustomList2.SuspendLayout();
            expandablePanelBoolean.PanelControls.SuspendLayout();
            panelBoolean.SuspendLayout();
            expandablePanelDate.PanelControls.SuspendLayout();
            panelDate.SuspendLayout();
            panelDate2.SuspendLayout();
            expandablePanelReal.PanelControls.SuspendLayout();
            panelReal.SuspendLayout();
            panelReal3.SuspendLayout();
            expandablePanelInteger.PanelControls.SuspendLayout();
            panelInteger.SuspendLayout();
            panelInteger2.SuspendLayout();
            contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTemplate
            // 
            this.mainTemplate.BackColor = Color.White;
            this.mainTemplate.BackgroundImageLayout = ImageLayout.Stretch;
            this.mainTemplate.BottomPanel.AdditionalLeftIndent = -5;
            this.mainTemplate.BottomPanel.AutoCheckThreatInfo = true;
            this.mainTemplate.BottomPanel.Location = new Point(0, 0);
            this.mainTemplate.BottomPanel.Name = "bottomPanel";
            this.mainTemplate.BottomPanel.NeverShowActivateButton = false;
            this.mainTemplate.BottomPanel.ShowAboutButton = true;
            this.mainTemplate.BottomPanel.ShowActivateButton = true;
            this.mainTemplate.BottomPanel.ShowBarMenu = true;
            this.mainTemplate.BottomPanel.ShowCollectionHelp = false;
            this.mainTemplate.BottomPanel.ShowHelpButton = true;
            this.mainTemplate.BottomPanel.ShowHomeButton = false;
            this.mainTemplate.BottomPanel.ShowLogoButton = true;
            this.mainTemplate.BottomPanel.ShowNoticeButton = false;
            this.mainTemplate.BottomPanel.ShowOptionsButton = false;
            this.mainTemplate.BottomPanel.ShowSupportButton = true;
            this.mainTemplate.BottomPanel.TabIndex = 2;
            this.mainTemplate.BottomPanel.ThreadInfoProperties = null;
            this.mainTemplate.Dock = DockStyle.Fill;
            this.mainTemplate.Font = new Font("Segoe UI", 9F, FontStyle.Regular,
                                                GraphicsUnit.Point, ((Byte)(204)));
            this.mainTemplate.HeaderPanel.Controls.Add(this.textBoxRange);
            this.mainTemplate.HeaderPanel.Dock = DockStyle.Top;
            this.mainTemplate.HeaderPanel.Location = new Point(0, 0);
            this.mainTemplate.HeaderPanel.Margin = new Padding(4);
            this.mainTemplate.HeaderPanel.Name = "Header";
            this.mainTemplate.HeaderPanel.PanelType = PanelType.Border;
            this.mainTemplate.HeaderPanel.Size = new Size(333, 57);
            this.mainTemplate.HeaderPanel.TabIndex = 0;
            this.mainTemplate.HeaderPanel.Text = null;
            this.mainTemplate.HeaderPanelHeight = 57;
            this.mainTemplate.InnerPanel.Controls.Add(this.panelAllControls);
            this.mainTemplate.InnerPanel.Dock = DockStyle.Fill;
            this.mainTemplate.InnerPanel.Location = new Point(0, 57);
            this.mainTemplate.InnerPanel.Margin = new Padding(0);
            this.mainTemplate.InnerPanel.Name = "Panel";
            this.mainTemplate.InnerPanel.PanelType = PanelType.Border;
            this.mainTemplate.InnerPanel.Size = new Size(333, 798);
            this.mainTemplate.InnerPanel.TabIndex = 11;
            this.mainTemplate.InnerPanel.Text = null;
            this.mainTemplate.Location = new Point(0, 0);
            this.mainTemplate.Margin = new Padding(4);
            this.mainTemplate.MinimumSize = new Size(125, 125);
            this.mainTemplate.Name = "mainTemplate";
            this.mainTemplate.ShowAboutButton = true;
            this.mainTemplate.ShowActivateButton = true;
            this.mainTemplate.ShowBarMenu = true;
            this.mainTemplate.ShowHeaderPanel = true;
            this.mainTemplate.ShowHelpButton = true;
            this.mainTemplate.ShowLogoButton = true;
            this.mainTemplate.ShowNoticeButton = false;
            this.mainTemplate.ShowOptionsButton = false;
            this.mainTemplate.ShowSupportButton = true;
            this.mainTemplate.Size = new Size(350, 741);
            this.mainTemplate.TabIndex = 0;
            this.mainTemplate.ThreadInfoProperties = null;
            this.mainTemplate.UseAutoScroll = true;
            this.mainTemplate.SizeChanged += new EventHandler(this.onMainPanel_SizeChanged);
            // 
            // textBoxRange
            // 
            this.textBoxRange.AllowOnlyNumbers = false;
            this.textBoxRange.AutoResetErrorMode = true;
            this.textBoxRange.CheckRangeAddress = false;
            this.textBoxRange.EnableEvents = true;
            this.textBoxRange.ErrorFrame = false;
            this.textBoxRange.ErrorMode = TextBoxErrorMode.Border;
            this.textBoxRange.Location = new Point(13, 12);
            this.textBoxRange.MaxLength = 32767;
            this.textBoxRange.Multiline = false;
            this.textBoxRange.Name = "textBoxRange";
            this.textBoxRange.PasswordChar = '\0';
            this.textBoxRange.Placeholder = null;
            this.textBoxRange.RangeAddress = "";
            this.textBoxRange.ReadOnly = false;
            this.textBoxRange.SelectRange = false;
            this.textBoxRange.ShowButtonsOnlyFocused = false;
            this.textBoxRange.Size = new Size(325, 24);
            this.textBoxRange.TabIndex = 0;
            this.textBoxRange.UseDefaultStyle = true;
            this.textBoxRange.Leave += new EventHandler(this.onTextBoxRange_Leave);
            // 
            // panelAllControls
            // 
            this.panelAllControls.Controls.Add(this.panelButton);
            this.panelAllControls.Controls.Add(this.expandablePanelString);
            this.panelAllControls.Controls.Add(this.expandablePanelCustom);
            this.panelAllControls.Controls.Add(this.expandablePanelBoolean);
            this.panelAllControls.Controls.Add(this.expandablePanelDate);
            this.panelAllControls.Controls.Add(this.expandablePanelReal);
            this.panelAllControls.Controls.Add(this.expandablePanelInteger);
            this.panelAllControls.Dock = DockStyle.Fill;
            this.panelAllControls.Location = new Point(0, 0);
            this.panelAllControls.Name = "panelAllControls";
            this.panelAllControls.PanelType = PanelType.Empty;
            this.panelAllControls.Size = new Size(333, 798);
            this.panelAllControls.TabIndex = 1;
            this.panelAllControls.Text = null;
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.buttonGenerate);
            this.panelButton.Dock = DockStyle.Top;
            this.panelButton.Location = new Point(0, 760);
            this.panelButton.Name = "panelButton";
            this.panelButton.PanelType = PanelType.Border;
            this.panelButton.Size = new Size(333, 50);
            this.panelButton.TabIndex = 8;
            this.panelButton.Text = null;
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.Badge = -1;
            this.buttonGenerate.ButtonType = ButtonType.Emphasized;
            this.buttonGenerate.Image = null;
            this.buttonGenerate.Location = new Point(255, 14);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new Size(84, 24);
            this.buttonGenerate.TabIndex = 8;
            this.buttonGenerate.Text = "Generate";
            this.buttonGenerate.WithArrow = false;
            this.buttonGenerate.Click += new EventHandler(this.onButtonGenerate_Click);
            // 
            // expandablePanelString
            // 
            this.expandablePanelString.BackColor = Color.FromArgb(250, 250, 250);
            this.expandablePanelString.BottomLineVisible = true;
            this.expandablePanelString.Caption = "String";
            this.expandablePanelString.DefaultHeight = 209;
            this.expandablePanelString.Description = "Specify the percentage or number of columns to be selected below.";
            this.expandablePanelString.Dock = DockStyle.Top;
            this.expandablePanelString.Expanded = true;
            this.expandablePanelString.Font = new Font("Segoe UI", 9F, FontStyle.Regular,
                                                        GraphicsUnit.Point, ((Byte)(204)));
            this.expandablePanelString.HeaderLineVisible = true;
            this.expandablePanelString.Location = new Point(0, 551);
            this.expandablePanelString.Name = "expandablePanelString";
            // 
            // expandablePanelString.PanelControls
            // 
            this.expandablePanelString.PanelControls.BackColor = Color.FromArgb(250, 250, 250);
            this.expandablePanelString.PanelControls.Controls.Add(this.panelString);
            this.expandablePanelString.PanelControls.Dock = DockStyle.Fill;
            this.expandablePanelString.PanelControls.Location = new Point(0, 42);
            this.expandablePanelString.PanelControls.Name = "panelControls";
            this.expandablePanelString.PanelControls.PanelType = PanelType.Default;
            this.expandablePanelString.PanelControls.Size = new Size(333, 167);
            this.expandablePanelString.PanelControls.TabIndex = 2;
            this.expandablePanelString.PanelControls.Text = null;
            this.expandablePanelString.ShowDescription = false;
            this.expandablePanelString.Size = new Size(333, 209);
            this.expandablePanelString.TabIndex = 6;
            this.expandablePanelString.Tag = "106";
            this.expandablePanelString.UseDefaultStyle = true;
            this.expandablePanelString.ExpandedChanged += new EventHandler(this.onExpandablePanel_ExpandedChanged);
            // 
            // panelString
            // 
            this.panelString.Controls.Add(this.comboBoxMask);
            this.panelString.Controls.Add(this.radioMask);
            this.panelString.Controls.Add(this.radioLength);
            this.panelString.Controls.Add(this.spinnerLength);
            this.panelString.Controls.Add(this.comboBoxCustomCharSet);
            this.panelString.Controls.Add(this.checkBoxAZ);
            this.panelString.Controls.Add(this.checkBoxSymbol);
            this.panelString.Controls.Add(this.checkBoxDigits);
            this.panelString.Controls.Add(this.checkBoxSpace);
            this.panelString.Controls.Add(this.checkBoxHexadecimal);
            this.panelString.Controls.Add(this.checkBoxCustom);
            this.panelString.Controls.Add(this.checkBoxAZShift);
            this.panelString.Dock = DockStyle.Fill;
            this.panelString.Location = new Point(0, 0);
            this.panelString.Name = "panelString";
            this.panelString.PanelType = PanelType.Empty;
            this.panelString.Size = new Size(333, 167);
            this.panelString.TabIndex = 0;
            this.panelString.Text = "  Character set:";
            // 
            // comboBoxMask
            // 
            this.comboBoxMask.AllowOnlyNumbers = false;
            this.comboBoxMask.AllowPopupWhenTextChanged = true;
            this.comboBoxMask.AutoResetErrorMode = true;
            this.comboBoxMask.ErrorMode = TextBoxErrorMode.Border;
            this.comboBoxMask.IsDropDown = false;
            this.comboBoxMask.IsSymbolsTyping = false;
            this.comboBoxMask.Items = (System.Collections.Generic.List<object>)(resources.GetObject("comboBoxMask.Items"));
            this.comboBoxMask.Location = new Point(106, 122);
            this.comboBoxMask.MaxLength = 32767;
            this.comboBoxMask.MaxPopupItemsCount = 10;
            this.comboBoxMask.Name = "comboBoxMask";
            this.comboBoxMask.PasswordChar = '\0';
            this.comboBoxMask.Placeholder = null;
            this.comboBoxMask.SelectedIndex = -1;
            this.comboBoxMask.ShowDropButton = true;
            this.comboBoxMask.Size = new Size(233, 24);
            this.comboBoxMask.TabIndex = 12;
            this.comboBoxMask.UseDefaultStyle = true;
            this.comboBoxMask.Value = "";
            this.comboBoxMask.TextChanged += new EventHandler(this.onComboBoxMask_TextChanged);
            // 
            // radioMask
            // 
            this.radioMask.AutoSize = true;
            this.radioMask.Location = new Point(12, 124);
            this.radioMask.Name = "radioMask";
            this.radioMask.Size = new Size(68, 19);
            this.radioMask.TabIndex = 10;
            this.radioMask.Text = "By mask:";
            this.radioMask.UseDefaultStyle = true;
            this.radioMask.CheckedChanged += new EventHandler(this.onRadio_CheckedChanged);
            // 
            // radioLength
            // 
            this.radioLength.AutoSize = true;
            this.radioLength.Checked = true;
            this.radioLength.Location = new Point(12, 94);
            this.radioLength.Name = "radioLength";
            this.radioLength.Size = new Size(92, 19);
            this.radioLength.TabIndex = 9;
            this.radioLength.TabStop = true;
            this.radioLength.Text = "String length:";
            this.radioLength.UseDefaultStyle = true;
            this.radioLength.CheckedChanged += new EventHandler(this.onRadio_CheckedChanged);
            // 
            // spinnerLength
            // 
            this.spinnerLength.AllowDecimalValues = false;
            this.spinnerLength.DecimalPlaces = 0;
            this.spinnerLength.Increment = new decimal(new int[] {
																1,
																0,
																0,
																0});
            this.spinnerLength.Location = new Point(106, 92);
            this.spinnerLength.Maximum = new decimal(new int[] {
															99,
															0,
															0,
															0});
            this.spinnerLength.Minimum = new decimal(new int[] {
															1,
															0,
															0,
															0});
            this.spinnerLength.Name = "spinnerLength";
            this.spinnerLength.Size = new Size(78, 24);
            this.spinnerLength.TabIndex = 11;
            this.spinnerLength.Text = "5";
            this.spinnerLength.ThousandsSeparator = false;
            this.spinnerLength.UseDefaultStyle = true;
            this.spinnerLength.Value = new decimal(new int[] {
															5,
															0,
															0,
															0});
            // 
            // comboBoxCustomCharSet
            // 
            this.comboBoxCustomCharSet.AllowOnlyNumbers = false;
            this.comboBoxCustomCharSet.AllowPopupWhenTextChanged = true;
            this.comboBoxCustomCharSet.AutoResetErrorMode = true;
            this.comboBoxCustomCharSet.ErrorMode = TextBoxErrorMode.Border;
            this.comboBoxCustomCharSet.IsDropDown = false;
            this.comboBoxCustomCharSet.IsSymbolsTyping = false;
            this.comboBoxCustomCharSet.Items = (System.Collections.Generic.List<object>)(resources.GetObject("comboBoxCustomCharSet.Items"));
            this.comboBoxCustomCharSet.Location = new Point(106, 62);
            this.comboBoxCustomCharSet.MaxLength = 32767;
            this.comboBoxCustomCharSet.MaxPopupItemsCount = 10;
            this.comboBoxCustomCharSet.Name = "comboBoxCustomCharSet";
            this.comboBoxCustomCharSet.PasswordChar = '\0';
            this.comboBoxCustomCharSet.Placeholder = null;
            this.comboBoxCustomCharSet.SelectedIndex = -1;
            this.comboBoxCustomCharSet.ShowDropButton = true;
            this.comboBoxCustomCharSet.Size = new Size(233, 24);
            this.comboBoxCustomCharSet.TabIndex = 8;
            this.comboBoxCustomCharSet.UseDefaultStyle = true;
            this.comboBoxCustomCharSet.Value = "";
            this.comboBoxCustomCharSet.TextChanging += new TextChangingEventHandler(this.onComboBoxCustomCharSet_TextChanging);
            this.comboBoxCustomCharSet.TextChanged += new EventHandler(this.onComboBoxCustomCharSet_TextChanged);
            // 
            // checkBoxAZ
            // 
            this.checkBoxAZ.AutoSize = true;
            this.checkBoxAZ.Checked = true;
            this.checkBoxAZ.CheckState = CheckState.Checked;
            this.checkBoxAZ.Location = new Point(12, 34);
            this.checkBoxAZ.Name = "checkBoxAZ";
            this.checkBoxAZ.Size = new Size(43, 19);
            this.checkBoxAZ.TabIndex = 4;
            this.checkBoxAZ.Text = "a - z";
            this.checkBoxAZ.UseDefaultStyle = true;
            this.checkBoxAZ.CheckedChanged += new EventHandler(this.onRadio_CheckedChanged);
            // 
            // checkBoxSymbol
            // 
            this.checkBoxSymbol.AutoSize = true;
            this.checkBoxSymbol.Location = new Point(198, 10);
            this.checkBoxSymbol.Name = "checkBoxSymbol";
            this.checkBoxSymbol.Size = new Size(85, 19);
            this.checkBoxSymbol.TabIndex = 3;
            this.checkBoxSymbol.Text = "!@#$%^*_...";
            this.checkBoxSymbol.UseDefaultStyle = true;
            this.checkBoxSymbol.CheckedChanged += new EventHandler(this.onRadio_CheckedChanged);
            // 
            // checkBoxDigits
            // 
            this.checkBoxDigits.AutoSize = true;
            this.checkBoxDigits.Location = new Point(105, 10);
            this.checkBoxDigits.Name = "checkBoxDigits";
            this.checkBoxDigits.Size = new Size(41, 19);
            this.checkBoxDigits.TabIndex = 2;
            this.checkBoxDigits.Text = "0 -9";
            this.checkBoxDigits.UseDefaultStyle = true;
            this.checkBoxDigits.CheckedChanged += new EventHandler(this.onRadio_CheckedChanged);
            // 
            // checkBoxSpace
            // 
            this.checkBoxSpace.AutoSize = true;
            this.checkBoxSpace.Location = new Point(105, 34);
            this.checkBoxSpace.Name = "checkBoxSpace";
            this.checkBoxSpace.Size = new Size(52, 19);
            this.checkBoxSpace.TabIndex = 5;
            this.checkBoxSpace.Text = "Space";
            this.checkBoxSpace.UseDefaultStyle = true;
            this.checkBoxSpace.CheckedChanged += new EventHandler(this.onRadio_CheckedChanged);
            // 
            // checkBoxHexadecimal
            // 
            this.checkBoxHexadecimal.AutoSize = true;
            this.checkBoxHexadecimal.Location = new Point(198, 34);
            this.checkBoxHexadecimal.Name = "checkBoxHexadecimal";
            this.checkBoxHexadecimal.Size = new Size(89, 19);
            this.checkBoxHexadecimal.TabIndex = 6;
            this.checkBoxHexadecimal.Text = "Hexadecimal";
            this.checkBoxHexadecimal.UseDefaultStyle = true;
            this.checkBoxHexadecimal.CheckedChanged += new EventHandler(this.onRadio_CheckedChanged);
            // 
            // checkBoxCustom
            // 
            this.checkBoxCustom.AutoSize = true;
            this.checkBoxCustom.Location = new Point(12, 64);
            this.checkBoxCustom.Name = "checkBoxCustom";
            this.checkBoxCustom.Size = new Size(66, 19);
            this.checkBoxCustom.TabIndex = 7;
            this.checkBoxCustom.Text = "Custom:";
            this.checkBoxCustom.UseDefaultStyle = true;
            this.checkBoxCustom.CheckedChanged += new EventHandler(this.onRadio_CheckedChanged);
            // 
            // checkBoxAZShift
            // 
            this.checkBoxAZShift.AutoSize = true;
            this.checkBoxAZShift.Checked = true;
            this.checkBoxAZShift.CheckState = CheckState.Checked;
            this.checkBoxAZShift.Location = new Point(12, 10);
            this.checkBoxAZShift.Name = "checkBoxAZShift";
            this.checkBoxAZShift.Size = new Size(47, 19);
            this.checkBoxAZShift.TabIndex = 1;
            this.checkBoxAZShift.Text = "A - Z";
            this.checkBoxAZShift.UseDefaultStyle = true;
            this.checkBoxAZShift.CheckedChanged += new EventHandler(this.onRadio_CheckedChanged);
            // 
            // expandablePanelCustom
            // 
            this.expandablePanelCustom.BackColor = Color.FromArgb(250, 250, 250);
            this.expandablePanelCustom.BottomLineVisible = false;
            this.expandablePanelCustom.Caption = "Custom list";
            this.expandablePanelCustom.DefaultHeight = 300;
            this.expandablePanelCustom.Description = "Specify the percentage or number of columns to be selected below.";
            this.expandablePanelCustom.Dock = DockStyle.Top;
            this.expandablePanelCustom.Expanded = true;
            this.expandablePanelCustom.Font = new Font("Segoe UI", 9F, FontStyle.Regular,
                                                        GraphicsUnit.Point, ((Byte)(204)));
            this.expandablePanelCustom.HeaderLineVisible = true;
            this.expandablePanelCustom.Location = new Point(0, 251);
            this.expandablePanelCustom.Name = "expandablePanelCustom";
            // 
            // expandablePanelCustom.PanelControls
            // 
            this.expandablePanelCustom.PanelControls.BackColor = Color.FromArgb(250, 250, 250);
            this.expandablePanelCustom.PanelControls.Controls.Add(this.panelCustom);
            this.expandablePanelCustom.PanelControls.Dock = DockStyle.Fill;
            this.expandablePanelCustom.PanelControls.Location = new Point(0, 42);
            this.expandablePanelCustom.PanelControls.Name = "panelControls";
            this.expandablePanelCustom.PanelControls.PanelType = PanelType.Default;
            this.expandablePanelCustom.PanelControls.Size = new Size(333, 258);
            this.expandablePanelCustom.PanelControls.TabIndex = 2;
            this.expandablePanelCustom.PanelControls.Text = null;
            this.expandablePanelCustom.ShowDescription = false;
            this.expandablePanelCustom.Size = new Size(333, 300);
            this.expandablePanelCustom.TabIndex = 5;
            this.expandablePanelCustom.Tag = "105";
            this.expandablePanelCustom.UseDefaultStyle = true;
            this.expandablePanelCustom.ExpandedChanged += new EventHandler(this.onExpandablePanel_ExpandedChanged);
            // 
            // panelCustom
            // 
            this.panelCustom.Controls.Add(this.panelCustom3);
            this.panelCustom.Controls.Add(this.panelCustomList);
            this.panelCustom.Controls.Add(this.panelCustomList2);
            this.panelCustom.Dock = DockStyle.Fill;
            this.panelCustom.Location = new Point(0, 0);
            this.panelCustom.Name = "panelCustom";
            this.panelCustom.PanelType = PanelType.Empty;
            this.panelCustom.Size = new Size(333, 258);
            this.panelCustom.TabIndex = 5;
            this.panelCustom.Text = null;
            // 
            // panelCustom3
            // 
            this.panelCustom3.Controls.Add(this.treeCustomList);
            this.panelCustom3.Dock = DockStyle.Fill;
            this.panelCustom3.Location = new Point(0, 43);
            this.panelCustom3.Name = "panelCustom3";
            this.panelCustom3.Padding = new Padding(0, 0, 11, 0);
            this.panelCustom3.PanelType = PanelType.Empty;
            this.panelCustom3.Size = new Size(333, 161);
            this.panelCustom3.TabIndex = 1;
            this.panelCustom3.Text = null;
            // 
            // treeCustomList
            // 
            this.treeCustomList.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)));
            this.treeCustomList.AutoHeightMaxValue = 0;
            this.treeCustomList.ColumnHeadersVisible = false;
            this.treeCustomList.Columns.Add(this.tableColumnName);
            this.treeCustomList.Columns.Add(this.tableColumnID);
            this.treeCustomList.EditorBehavior = TableEditorBehavior.UseEditorSet;
            this.treeCustomList.Font = new Font("Segoe UI", 9F, FontStyle.Regular,
                                                        GraphicsUnit.Point, ((Byte)(204)));
            this.treeCustomList.HighlightedText = null;
            this.treeCustomList.Location = new Point(13, 0);
            this.treeCustomList.MultiSelect = false;
            this.treeCustomList.Name = "treeCustomList";
            this.treeCustomList.Size = new Size(326, 161);
            this.treeCustomList.TabIndex = 3;
            this.treeCustomList.UseDefaultStyle = true;
            this.treeCustomList.FocusedNodeChanged += new TableFocusedNodeChangedEventHandler(this.onTreeCustomList_FocusedNodeChanged);
            this.treeCustomList.NodeRightClick += new TableNodeClickEventHandler(this.onTreeCustomList_NodeRightClick);
            // 
            // tableColumnName
            // 
            this.tableColumnName.AllowHighlightText = true;
            this.tableColumnName.AllowSort = false;
            this.tableColumnName.Caption = "treeListColumnName";
            this.tableColumnName.Checked = false;
            this.tableColumnName.ColumnType = TableColumnType.Text;
            this.tableColumnName.FieldName = "treeListColumnName";
            this.tableColumnName.Fixed = false;
            this.tableColumnName.Items = (System.Collections.Generic.List<object>)(resources.GetObject("tableColumnName.Items"));
            this.tableColumnName.MaxPopupItemsCount = 10;
            this.tableColumnName.MinimumWidth = 5;
            this.tableColumnName.NullValue = "";
            this.tableColumnName.ShowHeaderCheckBox = false;
            this.tableColumnName.SortOrder = SortOrder.None;
            this.tableColumnName.Visible = true;
            this.tableColumnName.Width = 75;
            // 
            // tableColumnID
            // 
            this.tableColumnID.AllowHighlightText = true;
            this.tableColumnID.AllowSort = false;
            this.tableColumnID.Caption = "ID";
            this.tableColumnID.Checked = false;
            this.tableColumnID.ColumnType = TableColumnType.Text;
            this.tableColumnID.FieldName = "treeListColumnID";
            this.tableColumnID.Fixed = false;
            this.tableColumnID.Items = (System.Collections.Generic.List<object>)(resources.GetObject("tableColumnID.Items"));
            this.tableColumnID.MaxPopupItemsCount = 10;
            this.tableColumnID.MinimumWidth = 5;
            this.tableColumnID.NullValue = "";
            this.tableColumnID.ShowHeaderCheckBox = false;
            this.tableColumnID.SortOrder = SortOrder.None;
            this.tableColumnID.Visible = false;
            this.tableColumnID.Width = 75;
            // 
            // panelCustomList
            // 
            this.panelCustomList.Controls.Add(this.checkBoxUniqueValuesCustomList);
            this.panelCustomList.Dock = DockStyle.Bottom;
            this.panelCustomList.Location = new Point(0, 204);
            this.panelCustomList.Name = "panelCustomList";
            this.panelCustomList.PanelType = PanelType.Empty;
            this.panelCustomList.Size = new Size(333, 54);
            this.panelCustomList.TabIndex = 2;
            this.panelCustomList.Text = null;
            // 
            // checkBoxUniqueValuesCustomList
            // 
            this.checkBoxUniqueValuesCustomList.AutoSize = true;
            this.checkBoxUniqueValuesCustomList.Location = new Point(12, 9);
            this.checkBoxUniqueValuesCustomList.Name = "checkBoxUniqueValuesCustomList";
            this.checkBoxUniqueValuesCustomList.Size = new Size(95, 19);
            this.checkBoxUniqueValuesCustomList.TabIndex = 4;
            this.checkBoxUniqueValuesCustomList.Text = "Unique values";
            this.checkBoxUniqueValuesCustomList.UseDefaultStyle = true;
            // 
            // panelCustomList2
            // 
            this.panelCustomList2.Controls.Add(this.buttonCreate);
            this.panelCustomList2.Controls.Add(this.buttonDelete);
            this.panelCustomList2.Controls.Add(this.buttonNew);
            this.panelCustomList2.Dock = DockStyle.Top;
            this.panelCustomList2.Location = new Point(0, 0);
            this.panelCustomList2.Name = "panelCustomList2";
            this.panelCustomList2.PanelType = PanelType.Empty;
            this.panelCustomList2.Size = new Size(333, 43);
            this.panelCustomList2.TabIndex = 0;
            this.panelCustomList2.Text = null;
            // 
            // buttonCreate
            // 
            this.buttonCreate.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonCreate.Badge = -1;
            this.buttonCreate.ButtonType = ButtonType.Normal;
            this.buttonCreate.Image = null;
            this.buttonCreate.Location = new Point(203, 8);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new Size(119, 24);
            this.buttonCreate.TabIndex = 2;
            this.buttonCreate.Text = "Create worksheets";
            this.buttonCreate.Visible = false;
            this.buttonCreate.WithArrow = false;
            this.buttonCreate.Click += new EventHandler(this.onContextCreateClick);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Badge = -1;
            this.buttonDelete.ButtonType = ButtonType.Normal;
            this.buttonDelete.Image = null;
            this.buttonDelete.Location = new Point(103, 8);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(84, 24);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.WithArrow = false;
            this.buttonDelete.Click += new EventHandler(this.onContextDelete_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Badge = -1;
            this.buttonNew.ButtonType = ButtonType.Normal;
            this.buttonNew.Image = null;
            this.buttonNew.Location = new Point(13, 8);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new Size(84, 24);
            this.buttonNew.TabIndex = 0;
            this.buttonNew.Text = "New list";
            this.buttonNew.WithArrow = false;
            this.buttonNew.Click += new EventHandler(this.onContextNew_Click);
            // 
            // expandablePanelBoolean
            // 
            this.expandablePanelBoolean.BackColor = Color.White;
            this.expandablePanelBoolean.BottomLineVisible = false;
            this.expandablePanelBoolean.Caption = "Boolean";
            this.expandablePanelBoolean.DefaultHeight = 91;
            this.expandablePanelBoolean.Description = "Specify the percentage or number of columns to be selected below.";
            this.expandablePanelBoolean.Dock = DockStyle.Top;
            this.expandablePanelBoolean.Expanded = false;
            this.expandablePanelBoolean.Font = new Font("Segoe UI", 9F, FontStyle.Regular,
                                                            GraphicsUnit.Point, ((Byte)(204)));
            this.expandablePanelBoolean.HeaderLineVisible = true;
            this.expandablePanelBoolean.Location = new Point(0, 209);
            this.expandablePanelBoolean.Name = "expandablePanelBoolean";
            // 
            // expandablePanelBoolean.PanelControls
            // 
            this.expandablePanelBoolean.PanelControls.BackColor = Color.White;
            this.expandablePanelBoolean.PanelControls.Controls.Add(this.panelBoolean);
            this.expandablePanelBoolean.PanelControls.Dock = DockStyle.Fill;
            this.expandablePanelBoolean.PanelControls.Location = new Point(0, 42);
            this.expandablePanelBoolean.PanelControls.Name = "panelControls";
            this.expandablePanelBoolean.PanelControls.PanelType = PanelType.Default;
            this.expandablePanelBoolean.PanelControls.Size = new Size(350, 0);
            this.expandablePanelBoolean.PanelControls.TabIndex = 2;
            this.expandablePanelBoolean.PanelControls.Text = null;
            this.expandablePanelBoolean.PanelControls.Visible = false;
            this.expandablePanelBoolean.ShowDescription = false;
            this.expandablePanelBoolean.Size = new Size(333, 42);
            this.expandablePanelBoolean.TabIndex = 4;
            this.expandablePanelBoolean.Tag = "104";
            this.expandablePanelBoolean.UseDefaultStyle = true;
            this.expandablePanelBoolean.ExpandedChanged += new EventHandler(this.onExpandablePanel_ExpandedChanged);
            // 
            // panelBoolean
            // 
            this.panelBoolean.Controls.Add(this.checkBoxUniqueValuesBool);
            this.panelBoolean.Controls.Add(this.labelValue);
            this.panelBoolean.Controls.Add(this.comboBoxBoolean);
            this.panelBoolean.Dock = DockStyle.Fill;
            this.panelBoolean.Location = new Point(0, 0);
            this.panelBoolean.Name = "panelBoolean";
            this.panelBoolean.PanelType = PanelType.Empty;
            this.panelBoolean.Size = new Size(350, 0);
            this.panelBoolean.TabIndex = 0;
            this.panelBoolean.Text = null;
            // 
            // checkBoxUniqueValuesBool
            // 
            this.checkBoxUniqueValuesBool.AutoSize = true;
            this.checkBoxUniqueValuesBool.Location = new Point(10, 38);
            this.checkBoxUniqueValuesBool.Name = "checkBoxUniqueValuesBool";
            this.checkBoxUniqueValuesBool.Size = new Size(95, 19);
            this.checkBoxUniqueValuesBool.TabIndex = 1;
            this.checkBoxUniqueValuesBool.Text = "Unique values";
            this.checkBoxUniqueValuesBool.UseDefaultStyle = true;
            this.checkBoxUniqueValuesBool.Visible = false;
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.labelValue.LabelType = LabelType.Normal;
            this.labelValue.Location = new Point(13, 8);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new Size(32, 15);
            this.labelValue.TabIndex = 8;
            this.labelValue.Text = "Value:";
            // 
            // comboBoxBoolean
            // 
            this.comboBoxBoolean.AllowOnlyNumbers = false;
            this.comboBoxBoolean.AllowPopupWhenTextChanged = true;
            this.comboBoxBoolean.AutoResetErrorMode = true;
            this.comboBoxBoolean.ErrorMode = TextBoxErrorMode.Border;
            this.comboBoxBoolean.IsDropDown = true;
            this.comboBoxBoolean.IsSymbolsTyping = false;
            this.comboBoxBoolean.Items = (System.Collections.Generic.List<object>)(resources.GetObject("comboBoxBoolean.Items"));
            this.comboBoxBoolean.Location = new Point(48, 4);
            this.comboBoxBoolean.MaxLength = 32767;
            this.comboBoxBoolean.MaxPopupItemsCount = 10;
            this.comboBoxBoolean.Name = "comboBoxBoolean";
            this.comboBoxBoolean.PasswordChar = '\0';
            this.comboBoxBoolean.Placeholder = null;
            this.comboBoxBoolean.SelectedIndex = 0;
            this.comboBoxBoolean.ShowDropButton = true;
            this.comboBoxBoolean.Size = new Size(119, 24);
            this.comboBoxBoolean.TabIndex = 0;
            this.comboBoxBoolean.Text = "TRUE / FALSE";
            this.comboBoxBoolean.UseDefaultStyle = true;
            this.comboBoxBoolean.Value = "TRUE / FALSE";
            // 
            // expandablePanelDate
            // 
            this.expandablePanelDate.BackColor = Color.White;
            this.expandablePanelDate.BottomLineVisible = false;
            this.expandablePanelDate.Caption = "Date";
            this.expandablePanelDate.DefaultHeight = 175;
            this.expandablePanelDate.Description = "Specify the percentage or number of columns to be selected below.";
            this.expandablePanelDate.Dock = DockStyle.Top;
            this.expandablePanelDate.Expanded = false;
            this.expandablePanelDate.Font = new Font("Segoe UI", 9F, FontStyle.Regular,
                                                        GraphicsUnit.Point, ((Byte)(204)));
            this.expandablePanelDate.HeaderLineVisible = true;
            this.expandablePanelDate.Location = new Point(0, 167);
            this.expandablePanelDate.Name = "expandablePanelDate";
            // 
            // expandablePanelDate.PanelControls
            // 
            this.expandablePanelDate.PanelControls.BackColor = Color.White;
            this.expandablePanelDate.PanelControls.Controls.Add(this.panelDate);
            this.expandablePanelDate.PanelControls.Dock = DockStyle.Fill;
            this.expandablePanelDate.PanelControls.Location = new Point(0, 42);
            this.expandablePanelDate.PanelControls.Name = "panelControls";
            this.expandablePanelDate.PanelControls.PanelType = PanelType.Default;
            this.expandablePanelDate.PanelControls.Size = new Size(350, 0);
            this.expandablePanelDate.PanelControls.TabIndex = 2;
            this.expandablePanelDate.PanelControls.Text = null;
            this.expandablePanelDate.PanelControls.Visible = false;
            this.expandablePanelDate.ShowDescription = false;
            this.expandablePanelDate.Size = new Size(333, 42);
            this.expandablePanelDate.TabIndex = 3;
            this.expandablePanelDate.Tag = "103";
            this.expandablePanelDate.UseDefaultStyle = true;
            this.expandablePanelDate.ExpandedChanged += new EventHandler(this.onExpandablePanel_ExpandedChanged);
            // 
            // panelDate
            // 
            this.panelDate.Controls.Add(this.panelReal2);
            this.panelDate.Controls.Add(this.panelDate2);
            this.panelDate.Dock = DockStyle.Fill;
            this.panelDate.Location = new Point(0, 0);
            this.panelDate.Name = "panelDate";
            this.panelDate.PanelType = PanelType.Empty;
            this.panelDate.Size = new Size(350, 0);
            this.panelDate.TabIndex = 13;
            this.panelDate.Text = null;
            // 
            // panelReal2
            // 
            this.panelReal2.Dock = DockStyle.Bottom;
            this.panelReal2.Location = new Point(0, 0);
            this.panelReal2.Name = "panelReal2";
            this.panelReal2.PanelType = PanelType.Empty;
            this.panelReal2.Size = new Size(350, 0);
            this.panelReal2.TabIndex = 2;
            this.panelReal2.Text = null;
            // 
            // panelDate2
            // 
            this.panelDate2.Controls.Add(this.dateTo);
            this.panelDate2.Controls.Add(this.labelToDate);
            this.panelDate2.Controls.Add(this.dateFrom);
            this.panelDate2.Controls.Add(this.labelFromDate);
            this.panelDate2.Controls.Add(this.checkBoxUniqueValuesDate);
            this.panelDate2.Controls.Add(this.checkBoxWorkday);
            this.panelDate2.Controls.Add(this.checkBoxWeekend);
            this.panelDate2.Dock = DockStyle.Fill;
            this.panelDate2.Location = new Point(0, 0);
            this.panelDate2.Name = "panelDate2";
            this.panelDate2.PanelType = PanelType.Empty;
            this.panelDate2.Size = new Size(350, 0);
            this.panelDate2.TabIndex = 0;
            this.panelDate2.Text = null;
            // 
            // dateTo
            // 
            this.dateTo.AutoResetErrorMode = true;
            this.dateTo.CustomFormat = null;
            this.dateTo.ErrorMode = TextBoxErrorMode.Border;
            this.dateTo.Format = DateTimePickerFormat.Short;
            this.dateTo.Location = new Point(195, 4);
            this.dateTo.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateTo.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dateTo.Name = "dateTo";
            this.dateTo.Placeholder = null;
            this.dateTo.Size = new Size(108, 24);
            this.dateTo.TabIndex = 1;
            this.dateTo.UseDefaultStyle = true;
            this.dateTo.Value = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateTo.ValueChanging += new ValueChangingEventHandler(this.onDateTo_ValueChanging);
            this.dateTo.KeyDown += new KeyEventHandler(this.onDateTo_KeyDown);
            // 
            // labelToDate
            // 
            this.labelToDate.AutoSize = true;
            this.labelToDate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.labelToDate.LabelType = LabelType.Normal;
            this.labelToDate.Location = new Point(174, 8);
            this.labelToDate.Name = "labelToDate";
            this.labelToDate.Size = new Size(17, 15);
            this.labelToDate.TabIndex = 3;
            this.labelToDate.Text = "To:";
            // 
            // dateFrom
            // 
            this.dateFrom.AutoResetErrorMode = true;
            this.dateFrom.CustomFormat = null;
            this.dateFrom.ErrorMode = TextBoxErrorMode.Border;
            this.dateFrom.Format = DateTimePickerFormat.Short;
            this.dateFrom.Location = new Point(48, 4);
            this.dateFrom.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dateFrom.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Placeholder = null;
            this.dateFrom.Size = new Size(108, 24);
            this.dateFrom.TabIndex = 0;
            this.dateFrom.UseDefaultStyle = true;
            this.dateFrom.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dateFrom.ValueChanging += new ValueChangingEventHandler(this.onDateFrom_ValueChanging);
            this.dateFrom.KeyDown += new KeyEventHandler(this.onDateFrom_KeyDown);
            // 
            // labelFromDate
            // 
            this.labelFromDate.AutoSize = true;
            this.labelFromDate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.labelFromDate.LabelType = LabelType.Normal;
            this.labelFromDate.Location = new Point(13, 8);
            this.labelFromDate.Name = "labelFromDate";
            this.labelFromDate.Size = new Size(31, 15);
            this.labelFromDate.TabIndex = 2;
            this.labelFromDate.Text = "From:";
            // 
            // checkBoxUniqueValuesDate
            // 
            this.checkBoxUniqueValuesDate.AutoSize = true;
            this.checkBoxUniqueValuesDate.Location = new Point(12, 88);
            this.checkBoxUniqueValuesDate.Name = "checkBoxUniqueValuesDate";
            this.checkBoxUniqueValuesDate.Size = new Size(95, 19);
            this.checkBoxUniqueValuesDate.TabIndex = 4;
            this.checkBoxUniqueValuesDate.Text = "Unique values";
            this.checkBoxUniqueValuesDate.UseDefaultStyle = true;
            // 
            // checkBoxWorkday
            // 
            this.checkBoxWorkday.AutoSize = true;
            this.checkBoxWorkday.Checked = true;
            this.checkBoxWorkday.CheckState = CheckState.Checked;
            this.checkBoxWorkday.Location = new Point(12, 62);
            this.checkBoxWorkday.Name = "checkBoxWorkday";
            this.checkBoxWorkday.Size = new Size(68, 19);
            this.checkBoxWorkday.TabIndex = 3;
            this.checkBoxWorkday.Text = "Workday";
            this.checkBoxWorkday.UseDefaultStyle = true;
            this.checkBoxWorkday.CheckedChanged += new EventHandler(this.onCheckBoxWorkday_CheckedChanged);
            // 
            // checkBoxWeekend
            // 
            this.checkBoxWeekend.AutoSize = true;
            this.checkBoxWeekend.Checked = true;
            this.checkBoxWeekend.CheckState = CheckState.Checked;
            this.checkBoxWeekend.Location = new Point(12, 38);
            this.checkBoxWeekend.Name = "checkBoxWeekend";
            this.checkBoxWeekend.Size = new Size(70, 19);
            this.checkBoxWeekend.TabIndex = 2;
            this.checkBoxWeekend.Text = "Weekend";
            this.checkBoxWeekend.UseDefaultStyle = true;
            this.checkBoxWeekend.CheckedChanged += new EventHandler(this.onCheckBoxWeekend_CheckedChanged);
            // 
            // expandablePanelReal
            // 
            this.expandablePanelReal.BackColor = Color.White;
            this.expandablePanelReal.BottomLineVisible = false;
            this.expandablePanelReal.Caption = "Real";
            this.expandablePanelReal.DefaultHeight = 125;
            this.expandablePanelReal.Description = "Specify the percentage or number of columns to be selected below.";
            this.expandablePanelReal.Dock = DockStyle.Top;
            this.expandablePanelReal.Expanded = false;
            this.expandablePanelReal.Font = new Font("Segoe UI", 9F, FontStyle.Regular,
                                                        GraphicsUnit.Point, ((Byte)(204)));
            this.expandablePanelReal.HeaderLineVisible = true;
            this.expandablePanelReal.Location = new Point(0, 125);
            this.expandablePanelReal.Name = "expandablePanelReal";
            // 
            // expandablePanelReal.PanelControls
            // 
            this.expandablePanelReal.PanelControls.BackColor = Color.White;
            this.expandablePanelReal.PanelControls.Controls.Add(this.panelReal);
            this.expandablePanelReal.PanelControls.Dock = DockStyle.Fill;
            this.expandablePanelReal.PanelControls.Location = new Point(0, 42);
            this.expandablePanelReal.PanelControls.Name = "panelControls";
            this.expandablePanelReal.PanelControls.PanelType = PanelType.Default;
            this.expandablePanelReal.PanelControls.Size = new Size(350, 0);
            this.expandablePanelReal.PanelControls.TabIndex = 2;
            this.expandablePanelReal.PanelControls.Text = null;
            this.expandablePanelReal.PanelControls.Visible = false;
            this.expandablePanelReal.ShowDescription = false;
            this.expandablePanelReal.Size = new Size(333, 42);
            this.expandablePanelReal.TabIndex = 2;
            this.expandablePanelReal.Tag = "102";
            this.expandablePanelReal.UseDefaultStyle = true;
            this.expandablePanelReal.ExpandedChanged += new EventHandler(this.onExpandablePanel_ExpandedChanged);
            // 
            // panelReal
            // 
            this.panelReal.Controls.Add(this.panelReal3);
            this.panelReal.Dock = DockStyle.Fill;
            this.panelReal.Location = new Point(0, 0);
            this.panelReal.Name = "panelReal";
            this.panelReal.PanelType = PanelType.Empty;
            this.panelReal.Size = new Size(350, 0);
            this.panelReal.TabIndex = 13;
            this.panelReal.Text = null;
            // 
            // panelReal3
            // 
            this.panelReal3.Controls.Add(this.labelFromReal);
            this.panelReal3.Controls.Add(this.labelToReal);
            this.panelReal3.Controls.Add(this.spinnerFromReal);
            this.panelReal3.Controls.Add(this.checkBoxUniqueValuesReal);
            this.panelReal3.Controls.Add(this.spinnerToReal);
            this.panelReal3.Dock = DockStyle.Fill;
            this.panelReal3.Location = new Point(0, 0);
            this.panelReal3.Name = "panelReal3";
            this.panelReal3.PanelType = PanelType.Empty;
            this.panelReal3.Size = new Size(350, 0);
            this.panelReal3.TabIndex = 0;
            this.panelReal3.Text = null;
            // 
            // labelFromReal
            // 
            this.labelFromReal.AutoSize = true;
            this.labelFromReal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.labelFromReal.LabelType = LabelType.Normal;
            this.labelFromReal.Location = new Point(13, 8);
            this.labelFromReal.Name = "labelFromReal";
            this.labelFromReal.Size = new Size(31, 15);
            this.labelFromReal.TabIndex = 2;
            this.labelFromReal.Text = "From:";
            // 
            // labelToReal
            // 
            this.labelToReal.AutoSize = true;
            this.labelToReal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.labelToReal.LabelType = LabelType.Normal;
            this.labelToReal.Location = new Point(174, 8);
            this.labelToReal.Name = "labelToReal";
            this.labelToReal.Size = new Size(17, 15);
            this.labelToReal.TabIndex = 3;
            this.labelToReal.Text = "To:";
            // 
            // spinnerFromReal
            // 
            this.spinnerFromReal.AllowDecimalValues = false;
            this.spinnerFromReal.DecimalPlaces = 2;
            this.spinnerFromReal.Increment = new decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
            this.spinnerFromReal.Location = new Point(48, 4);
            this.spinnerFromReal.Maximum = new decimal(new int[] {
																999999999,
																0,
																0,
																65536});
            this.spinnerFromReal.Minimum = new decimal(new int[] {
																99999999,
																0,
																0,
																-2147483648});
            this.spinnerFromReal.Name = "spinnerFromReal";
            this.spinnerFromReal.Size = new Size(108, 24);
            this.spinnerFromReal.TabIndex = 0;
            this.spinnerFromReal.Text = "0";
            this.spinnerFromReal.ThousandsSeparator = false;
            this.spinnerFromReal.UseDefaultStyle = true;
            this.spinnerFromReal.Value = new decimal(new int[] {
															0,
															0,
															0,
															0});
            this.spinnerFromReal.ValueChanging += new ValueChangingEventHandler(this.onSpinnerReal_ValueChanging);
            // 
            // checkBoxUniqueValuesReal
            // 
            this.checkBoxUniqueValuesReal.AutoSize = true;
            this.checkBoxUniqueValuesReal.Location = new Point(12, 38);
            this.checkBoxUniqueValuesReal.Name = "checkBoxUniqueValuesReal";
            this.checkBoxUniqueValuesReal.Size = new Size(95, 19);
            this.checkBoxUniqueValuesReal.TabIndex = 2;
            this.checkBoxUniqueValuesReal.Text = "Unique values";
            this.checkBoxUniqueValuesReal.UseDefaultStyle = true;
            // 
            // spinnerToReal
            // 
            this.spinnerToReal.AllowDecimalValues = false;
            this.spinnerToReal.DecimalPlaces = 2;
            this.spinnerToReal.Increment = new decimal(new int[] {
																1,
																0,
																0,
																0});
            this.spinnerToReal.Location = new Point(195, 4);
            this.spinnerToReal.Maximum = new decimal(new int[] {
															999999999,
															0,
															0,
															0});
            this.spinnerToReal.Minimum = new decimal(new int[] {
															99999999,
															0,
															0,
															-2147483648});
            this.spinnerToReal.Name = "spinnerToReal";
            this.spinnerToReal.Size = new Size(108, 24);
            this.spinnerToReal.TabIndex = 1;
            this.spinnerToReal.Text = "999999998.00";
            this.spinnerToReal.ThousandsSeparator = false;
            this.spinnerToReal.UseDefaultStyle = true;
            this.spinnerToReal.Value = new decimal(new int[] {
															1215751992,
															23,
															0,
															131072});
            this.spinnerToReal.ValueChanging += new ValueChangingEventHandler(this.onSpinnerReal_ValueChanging);
            // 
            // expandablePanelInteger
            // 
            this.expandablePanelInteger.BackColor = Color.FromArgb(250, 250, 250);
            this.expandablePanelInteger.BottomLineVisible = false;
            this.expandablePanelInteger.Caption = "Integer";
            this.expandablePanelInteger.DefaultHeight = 125;
            this.expandablePanelInteger.Description = "Specify the percentage or number of columns to be selected below.";
            this.expandablePanelInteger.Dock = DockStyle.Top;
            this.expandablePanelInteger.Expanded = true;
            this.expandablePanelInteger.Font = new Font("Segoe UI", 9F, FontStyle.Regular,
                                                        GraphicsUnit.Point, ((Byte)(204)));
            this.expandablePanelInteger.HeaderLineVisible = true;
            this.expandablePanelInteger.Location = new Point(0, 0);
            this.expandablePanelInteger.Name = "expandablePanelInteger";
            // 
            // expandablePanelInteger.PanelControls
            // 
            this.expandablePanelInteger.PanelControls.BackColor = Color.FromArgb(250, 250, 250);
            this.expandablePanelInteger.PanelControls.Controls.Add(this.panelInteger);
            this.expandablePanelInteger.PanelControls.Dock = DockStyle.Fill;
            this.expandablePanelInteger.PanelControls.Location = new Point(0, 42);
            this.expandablePanelInteger.PanelControls.Name = "panelControls";
            this.expandablePanelInteger.PanelControls.PanelType = PanelType.Default;
            this.expandablePanelInteger.PanelControls.Size = new Size(333, 83);
            this.expandablePanelInteger.PanelControls.TabIndex = 2;
            this.expandablePanelInteger.PanelControls.Text = null;
            this.expandablePanelInteger.ShowDescription = false;
            this.expandablePanelInteger.Size = new Size(333, 125);
            this.expandablePanelInteger.TabIndex = 1;
            this.expandablePanelInteger.Tag = "101";
            this.expandablePanelInteger.UseDefaultStyle = true;
            this.expandablePanelInteger.ExpandedChanged += new EventHandler(this.onExpandablePanel_ExpandedChanged);
            // 
            // panelInteger
            // 
            this.panelInteger.Controls.Add(this.panelInteger2);
            this.panelInteger.Dock = DockStyle.Fill;
            this.panelInteger.Location = new Point(0, 0);
            this.panelInteger.Name = "panelInteger";
            this.panelInteger.PanelType = PanelType.Empty;
            this.panelInteger.Size = new Size(333, 83);
            this.panelInteger.TabIndex = 7;
            this.panelInteger.Text = null;
            // 
            // panelInteger2
            // 
            this.panelInteger2.Controls.Add(this.checkBoxUniqueValuesInt);
            this.panelInteger2.Controls.Add(this.labelTo);
            this.panelInteger2.Controls.Add(this.spinnerToInt);
            this.panelInteger2.Controls.Add(this.spinnerFromInt);
            this.panelInteger2.Controls.Add(this.labelFrom);
            this.panelInteger2.Dock = DockStyle.Fill;
            this.panelInteger2.Location = new Point(0, 0);
            this.panelInteger2.Name = "panelInteger2";
            this.panelInteger2.PanelType = PanelType.Empty;
            this.panelInteger2.Size = new Size(333, 83);
            this.panelInteger2.TabIndex = 0;
            this.panelInteger2.Text = null;
            // 
            // checkBoxUniqueValuesInt
            // 
            this.checkBoxUniqueValuesInt.AutoSize = true;
            this.checkBoxUniqueValuesInt.Location = new Point(12, 38);
            this.checkBoxUniqueValuesInt.Name = "checkBoxUniqueValuesInt";
            this.checkBoxUniqueValuesInt.Size = new Size(95, 19);
            this.checkBoxUniqueValuesInt.TabIndex = 2;
            this.checkBoxUniqueValuesInt.Text = "Unique values";
            this.checkBoxUniqueValuesInt.UseDefaultStyle = true;
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.labelTo.LabelType = LabelType.Normal;
            this.labelTo.Location = new Point(174, 8);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new Size(17, 15);
            this.labelTo.TabIndex = 3;
            this.labelTo.Text = "To:";
            // 
            // spinnerToInt
            // 
            this.spinnerToInt.AllowDecimalValues = false;
            this.spinnerToInt.DecimalPlaces = 0;
            this.spinnerToInt.Increment = new decimal(new int[] {
																1,
																0,
																0,
																0});
            this.spinnerToInt.Location = new Point(195, 4);
            this.spinnerToInt.Maximum = new decimal(new int[] {
															2147483647,
															0,
															0,
															0});
            this.spinnerToInt.Minimum = new decimal(new int[] {
															-2147483648,
															0,
															0,
															-2147483648});
            this.spinnerToInt.Name = "spinnerToInt";
            this.spinnerToInt.Size = new Size(108, 24);
            this.spinnerToInt.TabIndex = 1;
            this.spinnerToInt.Text = "2147483646";
            this.spinnerToInt.ThousandsSeparator = false;
            this.spinnerToInt.UseDefaultStyle = true;
            this.spinnerToInt.Value = new decimal(new int[] {
															2147483646,
															0,
															0,
															0});
            this.spinnerToInt.ValueChanging += new ValueChangingEventHandler(this.onSpinnerToInt_ValueChanging);
            this.spinnerToInt.KeyDown += new KeyEventHandler(this.onSpinnerToInt_KeyDown);
            // 
            // spinnerFromInt
            // 
            this.spinnerFromInt.AllowDecimalValues = false;
            this.spinnerFromInt.DecimalPlaces = 0;
            this.spinnerFromInt.Increment = new decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
            this.spinnerFromInt.Location = new Point(48, 4);
            this.spinnerFromInt.Maximum = new decimal(new int[] {
															-2147483648,
															0,
															0,
															0});
            this.spinnerFromInt.Minimum = new decimal(new int[] {
															-2147483648,
															0,
															0,
															-2147483648});
            this.spinnerFromInt.Name = "spinnerFromInt";
            this.spinnerFromInt.Size = new Size(108, 24);
            this.spinnerFromInt.TabIndex = 0;
            this.spinnerFromInt.Text = "-2147483647";
            this.spinnerFromInt.ThousandsSeparator = false;
            this.spinnerFromInt.UseDefaultStyle = true;
            this.spinnerFromInt.Value = new decimal(new int[] {
															2147483647,
															0,
															0,
															-2147483648});
            this.spinnerFromInt.ValueChanging += new ValueChangingEventHandler(this.onSpinnerFromInt_ValueChanging);
            this.spinnerFromInt.KeyDown += new KeyEventHandler(this.onSpinnerFromInt_KeyDown);
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.labelFrom.LabelType = LabelType.Normal;
            this.labelFrom.Location = new Point(13, 8);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new Size(31, 15);
            this.labelFrom.TabIndex = 2;
            this.labelFrom.Text = "From:";
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new ToolStripItem[] {
															this.contextNew,
															this.contextDelete,
															this.contextCreate});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.ShowImageMargin = false;
            this.contextMenu.Size = new Size(156, 94);
            this.contextMenu.UseDefaultStyle = true;
            this.contextMenu.Closed += new ToolStripDropDownClosedEventHandler(this.onContextMenu_Closed);
            // 
            // contextNew
            // 
            this.contextNew.Name = "contextNew";
            this.contextNew.Padding = new Padding(0);
            this.contextNew.Size = new Size(155, 30);
            this.contextNew.Text = "New list";
            this.contextNew.UseDefaultStyle = true;
            this.contextNew.Click += new EventHandler(this.onContextNew_Click);
            // 
            // contextDelete
            // 
            this.contextDelete.Name = "contextDelete";
            this.contextDelete.Padding = new Padding(0);
            this.contextDelete.ShortcutKeys = ((Keys)(((((Keys.RButton | Keys.MButton)
                        | Keys.Back)
                        | Keys.Space)
                        | Keys.Shift)));
            this.contextDelete.Size = new Size(155, 30);
            this.contextDelete.Text = "Delete";
            this.contextDelete.UseDefaultStyle = true;
            this.contextDelete.Click += new EventHandler(this.onContextDelete_Click);
            // 
            // contextCreate
            // 
            this.contextCreate.Name = "contextCreate";
            this.contextCreate.Padding = new Padding(0);
            this.contextCreate.Size = new Size(155, 30);
            this.contextCreate.Text = "Create Worksheet(s)";
            this.contextCreate.UseDefaultStyle = true;
            this.contextCreate.Visible = false;
            this.contextCreate.Click += new EventHandler(this.onContextCreateClick);
            // 
            // TaskPaneRandomFill
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = false;
            this.ClientSize = new Size(350, 741);
            this.Controls.Add(this.mainTemplate);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Location = new Point(0, 0);
            this.Name = "TaskPaneRandomFill";
            this.Text = "Random Generator";
            this.ADXBeforeTaskPaneShow += new ADXBeforeTaskPaneShowEventHandler(this.on_ADXBeforeTaskPaneShow);
            this.ADXAfterTaskPaneShow += new ADXAfterTaskPaneShowEventHandler(this.on_ADXAfterTaskPaneShow);
            this.ADXAfterTaskPaneHide += new ADXAfterTaskPaneHideEventHandler(this.on_ADXAfterTaskPaneHide);
            this.ADXBeforeCellEdit += new ADXBeforeCellEditEventHandler(this.on_ADXBeforeCellEdit);
            this.ADXAfterCellEdit += new ADXAfterCellEditEventHandler(this.on_ADXAfterCellEdit);
            this.ADXKeyFilter += new ADXKeyFilterEventHandler(this.on_ADXKeyFilter);
            this.ADXPostMessageReceived += new ADXPostMessageReceivedEventHandler(this.on_ADXPostMessageReceived);
            this.ADXCloseButtonClick += new ADXCloseButtonClickEventHandler(this.on_ADXCloseButtonClick);
            this.ADXSplitterMove += new ADXExcelTaskPane.ADXSplitterMoveEventHandler(this.on_ADXSplitterMove);
            this.Shown += new EventHandler(this.on_Shown);
            this.VisibleChanged += new EventHandler(this.on_VisibleChanged);
            this.mainTemplate.HeaderPanel.ResumeLayout(false);
            this.mainTemplate.InnerPanel.ResumeLayout(false);
            this.panelAllControls.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.expandablePanelString.PanelControls.ResumeLayout(false);
            this.panelString.ResumeLayout(false);
            this.panelString.PerformLayout();
            this.expandablePanelCustom.PanelControls.ResumeLayout(false);
            this.panelCustom.ResumeLayout(false);
            this.panelCustom3.ResumeLayout(false);
            this.panelCustomList.ResumeLayout(false);
            this.panelCustomList.PerformLayout();
            this.panelCustomList2.ResumeLayout(false);
            this.expandablePanelBoolean.PanelControls.ResumeLayout(false);
            this.panelBoolean.ResumeLayout(false);
            this.panelBoolean.PerformLayout();
            this.expandablePanelDate.PanelControls.ResumeLayout(false);
            this.panelDate.ResumeLayout(false);
            this.panelDate2.ResumeLayout(false);
            this.panelDate2.PerformLayout();
            this.expandablePanelReal.PanelControls.ResumeLayout(false);
            this.panelReal.ResumeLayout(false);
            this.panelReal3.ResumeLayout(false);
            this.panelReal3.PerformLayout();
            this.expandablePanelInteger.PanelControls.ResumeLayout(false);
            this.panelInteger.ResumeLayout(false);
            this.panelInteger2.ResumeLayout(false);
            this.panelInteger2.PerformLayout();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
