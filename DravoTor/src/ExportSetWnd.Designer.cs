namespace DravoTor
{
    partial class ExportSetWnd
    {
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportSetWnd));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnExport = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.panelSqlTabSet = new System.Windows.Forms.Panel();
			this.groupBoxSet = new System.Windows.Forms.GroupBox();
			this.txtRepeatStartCount = new CommonCtrl.LimitTextBox();
			this.lblRepeatStartCount = new System.Windows.Forms.Label();
			this.checkBoxStartUp = new System.Windows.Forms.CheckBox();
			this.checkBoxOpenToolStartTest = new System.Windows.Forms.CheckBox();
			this.groupBoxUpload = new System.Windows.Forms.GroupBox();
			this.btnUploadConf = new System.Windows.Forms.Button();
			this.groupBoxLanguage = new System.Windows.Forms.GroupBox();
			this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
			this.groupBoxExportSql = new System.Windows.Forms.GroupBox();
			this.labCharacter = new System.Windows.Forms.Label();
			this.txtCharacter = new CommonCtrl.LimitTextBox();
			this.labTip = new System.Windows.Forms.Label();
			this.comboBoxSqlType = new System.Windows.Forms.ComboBox();
			this.lblSqlType = new System.Windows.Forms.Label();
			this.checkBoxAutoCreateSqlTableColumn = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoCreateSqlTable = new System.Windows.Forms.CheckBox();
			this.labSqlPort = new System.Windows.Forms.Label();
			this.txtSqlPwd = new CommonCtrl.LimitTextBox();
			this.txtSqlPort = new CommonCtrl.LimitTextBox();
			this.lblSqlUser = new System.Windows.Forms.Label();
			this.lblSqlIP = new System.Windows.Forms.Label();
			this.txtSqlName = new CommonCtrl.LimitTextBox();
			this.txtSqlIP = new CommonCtrl.LimitTextBox();
			this.checkBoxShowPwd = new System.Windows.Forms.CheckBox();
			this.txtSqlUser = new CommonCtrl.LimitTextBox();
			this.lblSqlName = new System.Windows.Forms.Label();
			this.lblSqlPwd = new System.Windows.Forms.Label();
			this.gpCycleMode = new System.Windows.Forms.GroupBox();
			this.rbDefault = new System.Windows.Forms.RadioButton();
			this.rbDChgChg = new System.Windows.Forms.RadioButton();
			this.rbChgDChg = new System.Windows.Forms.RadioButton();
			this.groupBoxSqlTabSet = new System.Windows.Forms.GroupBox();
			this.comboBoxTableTypeDevInfo = new System.Windows.Forms.ComboBox();
			this.txtDevInfo = new CommonCtrl.LimitTextBox();
			this.comboBoxExportTypeDevInfo = new System.Windows.Forms.ComboBox();
			this.txtTableNameDevInfo = new CommonCtrl.LimitTextBox();
			this.checkBoxDevInfo = new System.Windows.Forms.CheckBox();
			this.comboBoxTableTypeLog = new System.Windows.Forms.ComboBox();
			this.txtLog = new CommonCtrl.LimitTextBox();
			this.comboBoxExportTypeLog = new System.Windows.Forms.ComboBox();
			this.txtTableNameLog = new CommonCtrl.LimitTextBox();
			this.checkBoxLog = new System.Windows.Forms.CheckBox();
			this.comboBoxTableTypeRecord = new System.Windows.Forms.ComboBox();
			this.comboBoxTableTypeStep = new System.Windows.Forms.ComboBox();
			this.comboBoxTableTypeCycle = new System.Windows.Forms.ComboBox();
			this.comboBoxTableTypeStepSet = new System.Windows.Forms.ComboBox();
			this.comboBoxTableTypeChlStatus = new System.Windows.Forms.ComboBox();
			this.txtRecord = new CommonCtrl.LimitTextBox();
			this.txtStep = new CommonCtrl.LimitTextBox();
			this.txtCycle = new CommonCtrl.LimitTextBox();
			this.txtStepSet = new CommonCtrl.LimitTextBox();
			this.txtChlStatus = new CommonCtrl.LimitTextBox();
			this.comboBoxExportTypeRecord = new System.Windows.Forms.ComboBox();
			this.comboBoxExportTypeStep = new System.Windows.Forms.ComboBox();
			this.comboBoxExportTypeCycle = new System.Windows.Forms.ComboBox();
			this.comboBoxExportTypeStepSet = new System.Windows.Forms.ComboBox();
			this.comboBoxExportTypeChlStatus = new System.Windows.Forms.ComboBox();
			this.lblPushType = new System.Windows.Forms.Label();
			this.txtTableNameStepSet = new CommonCtrl.LimitTextBox();
			this.checkBoxStepSet = new System.Windows.Forms.CheckBox();
			this.lblTableType = new System.Windows.Forms.Label();
			this.lblTableName = new System.Windows.Forms.Label();
			this.txtTableNameRecord = new CommonCtrl.LimitTextBox();
			this.txtTableNameStep = new CommonCtrl.LimitTextBox();
			this.txtTableNameCycle = new CommonCtrl.LimitTextBox();
			this.txtTableNameChlStatus = new CommonCtrl.LimitTextBox();
			this.checkBoxRecord = new System.Windows.Forms.CheckBox();
			this.checkBoxStep = new System.Windows.Forms.CheckBox();
			this.checkBoxCycle = new System.Windows.Forms.CheckBox();
			this.checkBoxChlStatus = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageChlStatus = new System.Windows.Forms.TabPage();
			this.dataGridViewChlStatus = new CommonCtrl.DataGridViewNF();
			this.colChlStatusCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colChlStatusParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colChlStatusUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colChlStatusRadio = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.colChlStatusDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colChlStatusTitleCustom = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.colChlStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStripSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemMoveUp = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemMoveDown = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemExportInterfaceClass = new System.Windows.Forms.ToolStripMenuItem();
			this.tabPageStepSet = new System.Windows.Forms.TabPage();
			this.dataGridViewStepSet = new CommonCtrl.DataGridViewNF();
			this.colStepSetCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colStepSetParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStepSetUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStepSetRadio = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.colStepSetDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStepSetTitleCustom = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.tabPageCycle = new System.Windows.Forms.TabPage();
			this.txtCycleCapFadingRate = new CommonCtrl.LimitTextBox();
			this.lblCycleCapFadingRate = new System.Windows.Forms.Label();
			this.panelCycleParam = new System.Windows.Forms.Panel();
			this.dataGridViewCycle = new CommonCtrl.DataGridViewNF();
			this.colCycleTitleCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colCycleTitleParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCycleUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCycleRadio = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.colCycleDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCycleTitleCustom = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.groupBoxCycleRange = new System.Windows.Forms.GroupBox();
			this.txtCycleRangeTo = new CommonCtrl.LimitTextBox();
			this.lblCycleRangeTo = new System.Windows.Forms.Label();
			this.txtCycleRangeFrom = new CommonCtrl.LimitTextBox();
			this.rbCycleRangeFrom = new System.Windows.Forms.RadioButton();
			this.rbCycleRangeAll = new System.Windows.Forms.RadioButton();
			this.tabPageStep = new System.Windows.Forms.TabPage();
			this.groupBoxStepType = new System.Windows.Forms.GroupBox();
			this.cbDChgStep = new System.Windows.Forms.CheckBox();
			this.cbChgStep = new System.Windows.Forms.CheckBox();
			this.rbSomeStepType = new System.Windows.Forms.RadioButton();
			this.rbAllStepType = new System.Windows.Forms.RadioButton();
			this.groupBoxStepRange = new System.Windows.Forms.GroupBox();
			this.txtStepTo = new CommonCtrl.LimitTextBox();
			this.lblStepTo = new System.Windows.Forms.Label();
			this.txtStepFrom = new CommonCtrl.LimitTextBox();
			this.rbStepFrom = new System.Windows.Forms.RadioButton();
			this.rbAllStep = new System.Windows.Forms.RadioButton();
			this.panelStepParam = new System.Windows.Forms.Panel();
			this.dataGridViewStep = new CommonCtrl.DataGridViewNF();
			this.colStepTitleCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colStepTitleParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStepUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStepRadio = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.colStepDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStepTitleCustom = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.tabPageRecord = new System.Windows.Forms.TabPage();
			this.groupBoxStepTypeDetail = new System.Windows.Forms.GroupBox();
			this.cbDChgStepDetail = new System.Windows.Forms.CheckBox();
			this.cbChgStepDetail = new System.Windows.Forms.CheckBox();
			this.rbSomeStepTypeDetail = new System.Windows.Forms.RadioButton();
			this.rbAllStepTypeDetail = new System.Windows.Forms.RadioButton();
			this.groupBoxStepRangeDetail = new System.Windows.Forms.GroupBox();
			this.txtStepToDetail = new CommonCtrl.LimitTextBox();
			this.lblStepToDetail = new System.Windows.Forms.Label();
			this.txtStepFromDetail = new CommonCtrl.LimitTextBox();
			this.rbStepFromDetail = new System.Windows.Forms.RadioButton();
			this.rbAllStepDetail = new System.Windows.Forms.RadioButton();
			this.groupBoxCycleRangeDetail = new System.Windows.Forms.GroupBox();
			this.txtCycleToDetail = new CommonCtrl.LimitTextBox();
			this.lblCycleToDetail = new System.Windows.Forms.Label();
			this.txtCycleFromDetail = new CommonCtrl.LimitTextBox();
			this.rbCycleFromDetail = new System.Windows.Forms.RadioButton();
			this.rbAllCycleDetail = new System.Windows.Forms.RadioButton();
			this.panelDetailParam = new System.Windows.Forms.Panel();
			this.dataGridViewRecord = new CommonCtrl.DataGridViewNF();
			this.colRecordTitleCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colRecordTitleParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colRecordUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colRecordRadio = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.colRecordDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colRecordTitleCustom = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.tabPageLog = new System.Windows.Forms.TabPage();
			this.dataGridViewLog = new CommonCtrl.DataGridViewNF();
			this.colLogCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colLogParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLogUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLogRadio = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.colLogDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLogTitleCustom = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.tabPageDevInfo = new System.Windows.Forms.TabPage();
			this.dataGridViewDevInfo = new CommonCtrl.DataGridViewNF();
			this.colDevInfoCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colDevInfoParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDevInfoUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDevInfoRadio = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.colDevInfoDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDevInfoTitleCustom = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panel1.SuspendLayout();
			this.panelSqlTabSet.SuspendLayout();
			this.groupBoxSet.SuspendLayout();
			this.groupBoxUpload.SuspendLayout();
			this.groupBoxLanguage.SuspendLayout();
			this.groupBoxExportSql.SuspendLayout();
			this.gpCycleMode.SuspendLayout();
			this.groupBoxSqlTabSet.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPageChlStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewChlStatus)).BeginInit();
			this.contextMenuStripSelect.SuspendLayout();
			this.tabPageStepSet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepSet)).BeginInit();
			this.tabPageCycle.SuspendLayout();
			this.panelCycleParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCycle)).BeginInit();
			this.groupBoxCycleRange.SuspendLayout();
			this.tabPageStep.SuspendLayout();
			this.groupBoxStepType.SuspendLayout();
			this.groupBoxStepRange.SuspendLayout();
			this.panelStepParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewStep)).BeginInit();
			this.tabPageRecord.SuspendLayout();
			this.groupBoxStepTypeDetail.SuspendLayout();
			this.groupBoxStepRangeDetail.SuspendLayout();
			this.groupBoxCycleRangeDetail.SuspendLayout();
			this.panelDetailParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecord)).BeginInit();
			this.tabPageLog.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewLog)).BeginInit();
			this.tabPageDevInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.AutoSize = true;
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.btnExport);
			this.panel1.Controls.Add(this.btnImport);
			this.panel1.Controls.Add(this.panelSqlTabSet);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.tabControl);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(934, 761);
			this.panel1.TabIndex = 0;
			// 
			// btnExport
			// 
			this.btnExport.Location = new System.Drawing.Point(300, 734);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(75, 23);
			this.btnExport.TabIndex = 15;
			this.btnExport.Text = "导出";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(57, 734);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(75, 23);
			this.btnImport.TabIndex = 14;
			this.btnImport.Text = "导入";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// panelSqlTabSet
			// 
			this.panelSqlTabSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelSqlTabSet.BackColor = System.Drawing.SystemColors.Window;
			this.panelSqlTabSet.Controls.Add(this.groupBoxSet);
			this.panelSqlTabSet.Controls.Add(this.groupBoxUpload);
			this.panelSqlTabSet.Controls.Add(this.groupBoxLanguage);
			this.panelSqlTabSet.Controls.Add(this.groupBoxExportSql);
			this.panelSqlTabSet.Controls.Add(this.gpCycleMode);
			this.panelSqlTabSet.Controls.Add(this.groupBoxSqlTabSet);
			this.panelSqlTabSet.Location = new System.Drawing.Point(0, 292);
			this.panelSqlTabSet.Name = "panelSqlTabSet";
			this.panelSqlTabSet.Size = new System.Drawing.Size(934, 438);
			this.panelSqlTabSet.TabIndex = 12;
			// 
			// groupBoxSet
			// 
			this.groupBoxSet.Controls.Add(this.txtRepeatStartCount);
			this.groupBoxSet.Controls.Add(this.lblRepeatStartCount);
			this.groupBoxSet.Controls.Add(this.checkBoxStartUp);
			this.groupBoxSet.Controls.Add(this.checkBoxOpenToolStartTest);
			this.groupBoxSet.Location = new System.Drawing.Point(724, 272);
			this.groupBoxSet.Name = "groupBoxSet";
			this.groupBoxSet.Size = new System.Drawing.Size(200, 114);
			this.groupBoxSet.TabIndex = 88;
			this.groupBoxSet.TabStop = false;
			this.groupBoxSet.Text = "设置";
			// 
			// txtRepeatStartCount
			// 
			this.txtRepeatStartCount.BackColor = System.Drawing.SystemColors.Window;
			this.txtRepeatStartCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRepeatStartCount.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtRepeatStartCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtRepeatStartCount.Location = new System.Drawing.Point(146, 63);
			this.txtRepeatStartCount.Max = 100D;
			this.txtRepeatStartCount.MaxLength = 3;
			this.txtRepeatStartCount.Min = 0D;
			this.txtRepeatStartCount.Name = "txtRepeatStartCount";
			this.txtRepeatStartCount.Size = new System.Drawing.Size(45, 23);
			this.txtRepeatStartCount.TabIndex = 88;
			this.txtRepeatStartCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRepeatStartCount.TextEncode")));
			this.txtRepeatStartCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Int32;
			// 
			// lblRepeatStartCount
			// 
			this.lblRepeatStartCount.AutoSize = true;
			this.lblRepeatStartCount.Location = new System.Drawing.Point(9, 68);
			this.lblRepeatStartCount.Name = "lblRepeatStartCount";
			this.lblRepeatStartCount.Size = new System.Drawing.Size(131, 12);
			this.lblRepeatStartCount.TabIndex = 87;
			this.lblRepeatStartCount.Text = "重复执行启动导出次数:";
			// 
			// checkBoxStartUp
			// 
			this.checkBoxStartUp.AutoSize = true;
			this.checkBoxStartUp.Location = new System.Drawing.Point(11, 20);
			this.checkBoxStartUp.Name = "checkBoxStartUp";
			this.checkBoxStartUp.Size = new System.Drawing.Size(72, 16);
			this.checkBoxStartUp.TabIndex = 85;
			this.checkBoxStartUp.Text = "开机启动";
			this.checkBoxStartUp.UseVisualStyleBackColor = true;
			this.checkBoxStartUp.CheckedChanged += new System.EventHandler(this.checkBoxStartUp_CheckedChanged);
			// 
			// checkBoxOpenToolStartTest
			// 
			this.checkBoxOpenToolStartTest.AutoSize = true;
			this.checkBoxOpenToolStartTest.Location = new System.Drawing.Point(11, 44);
			this.checkBoxOpenToolStartTest.Name = "checkBoxOpenToolStartTest";
			this.checkBoxOpenToolStartTest.Size = new System.Drawing.Size(120, 16);
			this.checkBoxOpenToolStartTest.TabIndex = 86;
			this.checkBoxOpenToolStartTest.Text = "打开软件自动上传";
			this.checkBoxOpenToolStartTest.UseVisualStyleBackColor = true;
			this.checkBoxOpenToolStartTest.CheckedChanged += new System.EventHandler(this.checkBoxOpenToolStartTest_CheckedChanged);
			// 
			// groupBoxUpload
			// 
			this.groupBoxUpload.Controls.Add(this.btnUploadConf);
			this.groupBoxUpload.Location = new System.Drawing.Point(724, 217);
			this.groupBoxUpload.Name = "groupBoxUpload";
			this.groupBoxUpload.Size = new System.Drawing.Size(200, 49);
			this.groupBoxUpload.TabIndex = 87;
			this.groupBoxUpload.TabStop = false;
			this.groupBoxUpload.Text = "接口上传配置";
			// 
			// btnUploadConf
			// 
			this.btnUploadConf.Location = new System.Drawing.Point(11, 18);
			this.btnUploadConf.Name = "btnUploadConf";
			this.btnUploadConf.Size = new System.Drawing.Size(180, 23);
			this.btnUploadConf.TabIndex = 11;
			this.btnUploadConf.Text = "接口上传配置";
			this.btnUploadConf.UseVisualStyleBackColor = true;
			this.btnUploadConf.Click += new System.EventHandler(this.btnUploadConf_Click);
			// 
			// groupBoxLanguage
			// 
			this.groupBoxLanguage.BackColor = System.Drawing.SystemColors.Window;
			this.groupBoxLanguage.Controls.Add(this.comboBoxLanguage);
			this.groupBoxLanguage.Location = new System.Drawing.Point(724, 391);
			this.groupBoxLanguage.Name = "groupBoxLanguage";
			this.groupBoxLanguage.Size = new System.Drawing.Size(200, 42);
			this.groupBoxLanguage.TabIndex = 79;
			this.groupBoxLanguage.TabStop = false;
			this.groupBoxLanguage.Text = "语言设置";
			// 
			// comboBoxLanguage
			// 
			this.comboBoxLanguage.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLanguage.FormattingEnabled = true;
			this.comboBoxLanguage.Location = new System.Drawing.Point(59, 14);
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.comboBoxLanguage.Size = new System.Drawing.Size(121, 20);
			this.comboBoxLanguage.TabIndex = 2;
			this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
			// 
			// groupBoxExportSql
			// 
			this.groupBoxExportSql.BackColor = System.Drawing.SystemColors.Window;
			this.groupBoxExportSql.Controls.Add(this.labCharacter);
			this.groupBoxExportSql.Controls.Add(this.txtCharacter);
			this.groupBoxExportSql.Controls.Add(this.labTip);
			this.groupBoxExportSql.Controls.Add(this.comboBoxSqlType);
			this.groupBoxExportSql.Controls.Add(this.lblSqlType);
			this.groupBoxExportSql.Controls.Add(this.checkBoxAutoCreateSqlTableColumn);
			this.groupBoxExportSql.Controls.Add(this.checkBoxAutoCreateSqlTable);
			this.groupBoxExportSql.Controls.Add(this.labSqlPort);
			this.groupBoxExportSql.Controls.Add(this.txtSqlPwd);
			this.groupBoxExportSql.Controls.Add(this.txtSqlPort);
			this.groupBoxExportSql.Controls.Add(this.lblSqlUser);
			this.groupBoxExportSql.Controls.Add(this.lblSqlIP);
			this.groupBoxExportSql.Controls.Add(this.txtSqlName);
			this.groupBoxExportSql.Controls.Add(this.txtSqlIP);
			this.groupBoxExportSql.Controls.Add(this.checkBoxShowPwd);
			this.groupBoxExportSql.Controls.Add(this.txtSqlUser);
			this.groupBoxExportSql.Controls.Add(this.lblSqlName);
			this.groupBoxExportSql.Controls.Add(this.lblSqlPwd);
			this.groupBoxExportSql.Location = new System.Drawing.Point(10, 217);
			this.groupBoxExportSql.Name = "groupBoxExportSql";
			this.groupBoxExportSql.Size = new System.Drawing.Size(708, 170);
			this.groupBoxExportSql.TabIndex = 78;
			this.groupBoxExportSql.TabStop = false;
			this.groupBoxExportSql.Text = "数据库配置";
			// 
			// labCharacter
			// 
			this.labCharacter.AutoSize = true;
			this.labCharacter.Location = new System.Drawing.Point(371, 25);
			this.labCharacter.Name = "labCharacter";
			this.labCharacter.Size = new System.Drawing.Size(47, 12);
			this.labCharacter.TabIndex = 53;
			this.labCharacter.Text = "字符集:";
			// 
			// txtCharacter
			// 
			this.txtCharacter.BackColor = System.Drawing.SystemColors.Window;
			this.txtCharacter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCharacter.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtCharacter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtCharacter.Location = new System.Drawing.Point(503, 19);
			this.txtCharacter.MaxLength = 20;
			this.txtCharacter.Name = "txtCharacter";
			this.txtCharacter.Size = new System.Drawing.Size(85, 23);
			this.txtCharacter.TabIndex = 52;
			this.txtCharacter.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCharacter.TextEncode")));
			// 
			// labTip
			// 
			this.labTip.ForeColor = System.Drawing.Color.Red;
			this.labTip.Location = new System.Drawing.Point(366, 110);
			this.labTip.Name = "labTip";
			this.labTip.Size = new System.Drawing.Size(336, 30);
			this.labTip.TabIndex = 13;
			this.labTip.Text = "温馨提示：创建数据库表之后，不能随意更改字段名，否则会导出失败";
			// 
			// comboBoxSqlType
			// 
			this.comboBoxSqlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSqlType.FormattingEnabled = true;
			this.comboBoxSqlType.Location = new System.Drawing.Point(156, 20);
			this.comboBoxSqlType.Name = "comboBoxSqlType";
			this.comboBoxSqlType.Size = new System.Drawing.Size(206, 20);
			this.comboBoxSqlType.TabIndex = 25;
			this.comboBoxSqlType.SelectedIndexChanged += new System.EventHandler(this.comboBoxSqlType_SelectedIndexChanged);
			// 
			// lblSqlType
			// 
			this.lblSqlType.AutoSize = true;
			this.lblSqlType.Location = new System.Drawing.Point(15, 25);
			this.lblSqlType.Name = "lblSqlType";
			this.lblSqlType.Size = new System.Drawing.Size(77, 12);
			this.lblSqlType.TabIndex = 51;
			this.lblSqlType.Text = "数据库类型：";
			// 
			// checkBoxAutoCreateSqlTableColumn
			// 
			this.checkBoxAutoCreateSqlTableColumn.AutoSize = true;
			this.checkBoxAutoCreateSqlTableColumn.Font = new System.Drawing.Font("宋体", 8.5F);
			this.checkBoxAutoCreateSqlTableColumn.Location = new System.Drawing.Point(366, 72);
			this.checkBoxAutoCreateSqlTableColumn.Name = "checkBoxAutoCreateSqlTableColumn";
			this.checkBoxAutoCreateSqlTableColumn.Size = new System.Drawing.Size(264, 16);
			this.checkBoxAutoCreateSqlTableColumn.TabIndex = 50;
			this.checkBoxAutoCreateSqlTableColumn.Text = "若数据库表中不存在该字段，则自动新增字段";
			this.checkBoxAutoCreateSqlTableColumn.UseVisualStyleBackColor = true;
			// 
			// checkBoxAutoCreateSqlTable
			// 
			this.checkBoxAutoCreateSqlTable.Font = new System.Drawing.Font("宋体", 8.5F);
			this.checkBoxAutoCreateSqlTable.Location = new System.Drawing.Point(366, 48);
			this.checkBoxAutoCreateSqlTable.Name = "checkBoxAutoCreateSqlTable";
			this.checkBoxAutoCreateSqlTable.Size = new System.Drawing.Size(204, 16);
			this.checkBoxAutoCreateSqlTable.TabIndex = 49;
			this.checkBoxAutoCreateSqlTable.Text = "若数据库不存在该表，则自动创建";
			this.checkBoxAutoCreateSqlTable.UseVisualStyleBackColor = true;
			// 
			// labSqlPort
			// 
			this.labSqlPort.AutoSize = true;
			this.labSqlPort.Location = new System.Drawing.Point(15, 97);
			this.labSqlPort.Name = "labSqlPort";
			this.labSqlPort.Size = new System.Drawing.Size(83, 12);
			this.labSqlPort.TabIndex = 48;
			this.labSqlPort.Text = "数据库端口号:";
			// 
			// txtSqlPwd
			// 
			this.txtSqlPwd.BackColor = System.Drawing.SystemColors.Window;
			this.txtSqlPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSqlPwd.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtSqlPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtSqlPwd.Location = new System.Drawing.Point(156, 140);
			this.txtSqlPwd.MaxLength = 50;
			this.txtSqlPwd.Name = "txtSqlPwd";
			this.txtSqlPwd.PasswordChar = '*';
			this.txtSqlPwd.Size = new System.Drawing.Size(206, 23);
			this.txtSqlPwd.TabIndex = 29;
			this.txtSqlPwd.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSqlPwd.TextEncode")));
			// 
			// txtSqlPort
			// 
			this.txtSqlPort.BackColor = System.Drawing.SystemColors.Window;
			this.txtSqlPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSqlPort.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtSqlPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtSqlPort.Location = new System.Drawing.Point(156, 92);
			this.txtSqlPort.MaxLength = 5;
			this.txtSqlPort.Name = "txtSqlPort";
			this.txtSqlPort.Size = new System.Drawing.Size(206, 23);
			this.txtSqlPort.TabIndex = 28;
			this.txtSqlPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSqlPort.TextEncode")));
			this.txtSqlPort.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
			// 
			// lblSqlUser
			// 
			this.lblSqlUser.AutoSize = true;
			this.lblSqlUser.Location = new System.Drawing.Point(15, 121);
			this.lblSqlUser.Name = "lblSqlUser";
			this.lblSqlUser.Size = new System.Drawing.Size(107, 12);
			this.lblSqlUser.TabIndex = 39;
			this.lblSqlUser.Text = "数据库登录用户名:";
			// 
			// lblSqlIP
			// 
			this.lblSqlIP.AutoSize = true;
			this.lblSqlIP.Location = new System.Drawing.Point(15, 49);
			this.lblSqlIP.Name = "lblSqlIP";
			this.lblSqlIP.Size = new System.Drawing.Size(59, 12);
			this.lblSqlIP.TabIndex = 45;
			this.lblSqlIP.Text = "数据库IP:";
			// 
			// txtSqlName
			// 
			this.txtSqlName.BackColor = System.Drawing.SystemColors.Window;
			this.txtSqlName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSqlName.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtSqlName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtSqlName.Location = new System.Drawing.Point(156, 68);
			this.txtSqlName.MaxLength = 20;
			this.txtSqlName.Name = "txtSqlName";
			this.txtSqlName.Size = new System.Drawing.Size(206, 23);
			this.txtSqlName.TabIndex = 27;
			this.txtSqlName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSqlName.TextEncode")));
			// 
			// txtSqlIP
			// 
			this.txtSqlIP.BackColor = System.Drawing.SystemColors.Window;
			this.txtSqlIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSqlIP.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtSqlIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtSqlIP.Location = new System.Drawing.Point(156, 44);
			this.txtSqlIP.Name = "txtSqlIP";
			this.txtSqlIP.Size = new System.Drawing.Size(206, 23);
			this.txtSqlIP.TabIndex = 26;
			this.txtSqlIP.Text = "127.0.0.1";
			this.txtSqlIP.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSqlIP.TextEncode")));
			// 
			// checkBoxShowPwd
			// 
			this.checkBoxShowPwd.AutoSize = true;
			this.checkBoxShowPwd.Location = new System.Drawing.Point(366, 144);
			this.checkBoxShowPwd.Name = "checkBoxShowPwd";
			this.checkBoxShowPwd.Size = new System.Drawing.Size(72, 16);
			this.checkBoxShowPwd.TabIndex = 41;
			this.checkBoxShowPwd.Text = "显示密码";
			this.checkBoxShowPwd.UseVisualStyleBackColor = true;
			this.checkBoxShowPwd.CheckedChanged += new System.EventHandler(this.checkBoxShowPwd_CheckedChanged);
			// 
			// txtSqlUser
			// 
			this.txtSqlUser.BackColor = System.Drawing.SystemColors.Window;
			this.txtSqlUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSqlUser.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtSqlUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtSqlUser.Location = new System.Drawing.Point(156, 116);
			this.txtSqlUser.MaxLength = 20;
			this.txtSqlUser.Name = "txtSqlUser";
			this.txtSqlUser.Size = new System.Drawing.Size(206, 23);
			this.txtSqlUser.TabIndex = 28;
			this.txtSqlUser.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSqlUser.TextEncode")));
			// 
			// lblSqlName
			// 
			this.lblSqlName.AutoSize = true;
			this.lblSqlName.Location = new System.Drawing.Point(15, 73);
			this.lblSqlName.Name = "lblSqlName";
			this.lblSqlName.Size = new System.Drawing.Size(71, 12);
			this.lblSqlName.TabIndex = 38;
			this.lblSqlName.Text = "数据库名称:";
			// 
			// lblSqlPwd
			// 
			this.lblSqlPwd.AutoSize = true;
			this.lblSqlPwd.Location = new System.Drawing.Point(15, 147);
			this.lblSqlPwd.Name = "lblSqlPwd";
			this.lblSqlPwd.Size = new System.Drawing.Size(95, 12);
			this.lblSqlPwd.TabIndex = 40;
			this.lblSqlPwd.Text = "数据库登录密码:";
			// 
			// gpCycleMode
			// 
			this.gpCycleMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gpCycleMode.Controls.Add(this.rbDefault);
			this.gpCycleMode.Controls.Add(this.rbDChgChg);
			this.gpCycleMode.Controls.Add(this.rbChgDChg);
			this.gpCycleMode.Location = new System.Drawing.Point(10, 391);
			this.gpCycleMode.Name = "gpCycleMode";
			this.gpCycleMode.Size = new System.Drawing.Size(708, 42);
			this.gpCycleMode.TabIndex = 55;
			this.gpCycleMode.TabStop = false;
			this.gpCycleMode.Text = "统计方式";
			// 
			// rbDefault
			// 
			this.rbDefault.AutoSize = true;
			this.rbDefault.Checked = true;
			this.rbDefault.Location = new System.Drawing.Point(15, 18);
			this.rbDefault.Name = "rbDefault";
			this.rbDefault.Size = new System.Drawing.Size(95, 16);
			this.rbDefault.TabIndex = 55;
			this.rbDefault.TabStop = true;
			this.rbDefault.Text = "工步默认方式";
			this.rbDefault.UseVisualStyleBackColor = true;
			// 
			// rbDChgChg
			// 
			this.rbDChgChg.AutoSize = true;
			this.rbDChgChg.Location = new System.Drawing.Point(288, 18);
			this.rbDChgChg.Name = "rbDChgChg";
			this.rbDChgChg.Size = new System.Drawing.Size(71, 16);
			this.rbDChgChg.TabIndex = 57;
			this.rbDChgChg.Text = "先放后充";
			this.rbDChgChg.UseVisualStyleBackColor = true;
			// 
			// rbChgDChg
			// 
			this.rbChgDChg.AutoSize = true;
			this.rbChgDChg.Location = new System.Drawing.Point(537, 18);
			this.rbChgDChg.Name = "rbChgDChg";
			this.rbChgDChg.Size = new System.Drawing.Size(71, 16);
			this.rbChgDChg.TabIndex = 56;
			this.rbChgDChg.Text = "先充后放";
			this.rbChgDChg.UseVisualStyleBackColor = true;
			// 
			// groupBoxSqlTabSet
			// 
			this.groupBoxSqlTabSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxSqlTabSet.BackColor = System.Drawing.SystemColors.Window;
			this.groupBoxSqlTabSet.Controls.Add(this.comboBoxTableTypeDevInfo);
			this.groupBoxSqlTabSet.Controls.Add(this.txtDevInfo);
			this.groupBoxSqlTabSet.Controls.Add(this.comboBoxExportTypeDevInfo);
			this.groupBoxSqlTabSet.Controls.Add(this.txtTableNameDevInfo);
			this.groupBoxSqlTabSet.Controls.Add(this.checkBoxDevInfo);
			this.groupBoxSqlTabSet.Controls.Add(this.comboBoxTableTypeLog);
			this.groupBoxSqlTabSet.Controls.Add(this.txtLog);
			this.groupBoxSqlTabSet.Controls.Add(this.comboBoxExportTypeLog);
			this.groupBoxSqlTabSet.Controls.Add(this.txtTableNameLog);
			this.groupBoxSqlTabSet.Controls.Add(this.checkBoxLog);
			this.groupBoxSqlTabSet.Controls.Add(this.comboBoxTableTypeRecord);
			this.groupBoxSqlTabSet.Controls.Add(this.comboBoxTableTypeStep);
			this.groupBoxSqlTabSet.Controls.Add(this.comboBoxTableTypeCycle);
			this.groupBoxSqlTabSet.Controls.Add(this.comboBoxTableTypeStepSet);
			this.groupBoxSqlTabSet.Controls.Add(this.comboBoxTableTypeChlStatus);
			this.groupBoxSqlTabSet.Controls.Add(this.txtRecord);
			this.groupBoxSqlTabSet.Controls.Add(this.txtStep);
			this.groupBoxSqlTabSet.Controls.Add(this.txtCycle);
			this.groupBoxSqlTabSet.Controls.Add(this.txtStepSet);
			this.groupBoxSqlTabSet.Controls.Add(this.txtChlStatus);
			this.groupBoxSqlTabSet.Controls.Add(this.comboBoxExportTypeRecord);
			this.groupBoxSqlTabSet.Controls.Add(this.comboBoxExportTypeStep);
			this.groupBoxSqlTabSet.Controls.Add(this.comboBoxExportTypeCycle);
			this.groupBoxSqlTabSet.Controls.Add(this.comboBoxExportTypeStepSet);
			this.groupBoxSqlTabSet.Controls.Add(this.comboBoxExportTypeChlStatus);
			this.groupBoxSqlTabSet.Controls.Add(this.lblPushType);
			this.groupBoxSqlTabSet.Controls.Add(this.txtTableNameStepSet);
			this.groupBoxSqlTabSet.Controls.Add(this.checkBoxStepSet);
			this.groupBoxSqlTabSet.Controls.Add(this.lblTableType);
			this.groupBoxSqlTabSet.Controls.Add(this.lblTableName);
			this.groupBoxSqlTabSet.Controls.Add(this.txtTableNameRecord);
			this.groupBoxSqlTabSet.Controls.Add(this.txtTableNameStep);
			this.groupBoxSqlTabSet.Controls.Add(this.txtTableNameCycle);
			this.groupBoxSqlTabSet.Controls.Add(this.txtTableNameChlStatus);
			this.groupBoxSqlTabSet.Controls.Add(this.checkBoxRecord);
			this.groupBoxSqlTabSet.Controls.Add(this.checkBoxStep);
			this.groupBoxSqlTabSet.Controls.Add(this.checkBoxCycle);
			this.groupBoxSqlTabSet.Controls.Add(this.checkBoxChlStatus);
			this.groupBoxSqlTabSet.Location = new System.Drawing.Point(10, 4);
			this.groupBoxSqlTabSet.Name = "groupBoxSqlTabSet";
			this.groupBoxSqlTabSet.Size = new System.Drawing.Size(914, 210);
			this.groupBoxSqlTabSet.TabIndex = 8;
			this.groupBoxSqlTabSet.TabStop = false;
			this.groupBoxSqlTabSet.Text = "推送设置";
			// 
			// comboBoxTableTypeDevInfo
			// 
			this.comboBoxTableTypeDevInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTableTypeDevInfo.FormattingEnabled = true;
			this.comboBoxTableTypeDevInfo.Location = new System.Drawing.Point(503, 179);
			this.comboBoxTableTypeDevInfo.Name = "comboBoxTableTypeDevInfo";
			this.comboBoxTableTypeDevInfo.Size = new System.Drawing.Size(85, 20);
			this.comboBoxTableTypeDevInfo.TabIndex = 33;
			// 
			// txtDevInfo
			// 
			this.txtDevInfo.BackColor = System.Drawing.SystemColors.Window;
			this.txtDevInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDevInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtDevInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtDevInfo.Location = new System.Drawing.Point(606, 177);
			this.txtDevInfo.Name = "txtDevInfo";
			this.txtDevInfo.Size = new System.Drawing.Size(296, 23);
			this.txtDevInfo.TabIndex = 34;
			this.txtDevInfo.Text = "双击导出建表语句";
			this.txtDevInfo.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDevInfo.TextEncode")));
			this.txtDevInfo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtCreateTableSql_MouseDoubleClick);
			// 
			// comboBoxExportTypeDevInfo
			// 
			this.comboBoxExportTypeDevInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExportTypeDevInfo.FormattingEnabled = true;
			this.comboBoxExportTypeDevInfo.Location = new System.Drawing.Point(145, 179);
			this.comboBoxExportTypeDevInfo.Name = "comboBoxExportTypeDevInfo";
			this.comboBoxExportTypeDevInfo.Size = new System.Drawing.Size(134, 20);
			this.comboBoxExportTypeDevInfo.TabIndex = 31;
			this.comboBoxExportTypeDevInfo.SelectedIndexChanged += new System.EventHandler(this.comboBoxExportType_SelectedIndexChanged);
			// 
			// txtTableNameDevInfo
			// 
			this.txtTableNameDevInfo.BackColor = System.Drawing.SystemColors.Window;
			this.txtTableNameDevInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTableNameDevInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtTableNameDevInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtTableNameDevInfo.Location = new System.Drawing.Point(319, 177);
			this.txtTableNameDevInfo.Name = "txtTableNameDevInfo";
			this.txtTableNameDevInfo.Size = new System.Drawing.Size(144, 23);
			this.txtTableNameDevInfo.TabIndex = 32;
			this.txtTableNameDevInfo.Text = "devInfo";
			this.txtTableNameDevInfo.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTableNameDevInfo.TextEncode")));
			// 
			// checkBoxDevInfo
			// 
			this.checkBoxDevInfo.AutoSize = true;
			this.checkBoxDevInfo.Location = new System.Drawing.Point(15, 181);
			this.checkBoxDevInfo.Name = "checkBoxDevInfo";
			this.checkBoxDevInfo.Size = new System.Drawing.Size(72, 16);
			this.checkBoxDevInfo.TabIndex = 30;
			this.checkBoxDevInfo.Text = "设备信息";
			this.checkBoxDevInfo.UseVisualStyleBackColor = true;
			// 
			// comboBoxTableTypeLog
			// 
			this.comboBoxTableTypeLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTableTypeLog.FormattingEnabled = true;
			this.comboBoxTableTypeLog.Location = new System.Drawing.Point(503, 153);
			this.comboBoxTableTypeLog.Name = "comboBoxTableTypeLog";
			this.comboBoxTableTypeLog.Size = new System.Drawing.Size(85, 20);
			this.comboBoxTableTypeLog.TabIndex = 28;
			// 
			// txtLog
			// 
			this.txtLog.BackColor = System.Drawing.SystemColors.Window;
			this.txtLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLog.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtLog.Location = new System.Drawing.Point(606, 151);
			this.txtLog.Name = "txtLog";
			this.txtLog.Size = new System.Drawing.Size(296, 23);
			this.txtLog.TabIndex = 29;
			this.txtLog.Text = "双击导出建表语句";
			this.txtLog.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLog.TextEncode")));
			this.txtLog.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtCreateTableSql_MouseDoubleClick);
			// 
			// comboBoxExportTypeLog
			// 
			this.comboBoxExportTypeLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExportTypeLog.FormattingEnabled = true;
			this.comboBoxExportTypeLog.Location = new System.Drawing.Point(145, 153);
			this.comboBoxExportTypeLog.Name = "comboBoxExportTypeLog";
			this.comboBoxExportTypeLog.Size = new System.Drawing.Size(134, 20);
			this.comboBoxExportTypeLog.TabIndex = 26;
			this.comboBoxExportTypeLog.SelectedIndexChanged += new System.EventHandler(this.comboBoxExportType_SelectedIndexChanged);
			// 
			// txtTableNameLog
			// 
			this.txtTableNameLog.BackColor = System.Drawing.SystemColors.Window;
			this.txtTableNameLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTableNameLog.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtTableNameLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtTableNameLog.Location = new System.Drawing.Point(319, 151);
			this.txtTableNameLog.Name = "txtTableNameLog";
			this.txtTableNameLog.Size = new System.Drawing.Size(144, 23);
			this.txtTableNameLog.TabIndex = 27;
			this.txtTableNameLog.Text = "log";
			this.txtTableNameLog.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTableNameLog.TextEncode")));
			// 
			// checkBoxLog
			// 
			this.checkBoxLog.AutoSize = true;
			this.checkBoxLog.Location = new System.Drawing.Point(15, 155);
			this.checkBoxLog.Name = "checkBoxLog";
			this.checkBoxLog.Size = new System.Drawing.Size(48, 16);
			this.checkBoxLog.TabIndex = 25;
			this.checkBoxLog.Text = "日志";
			this.checkBoxLog.UseVisualStyleBackColor = true;
			// 
			// comboBoxTableTypeRecord
			// 
			this.comboBoxTableTypeRecord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTableTypeRecord.FormattingEnabled = true;
			this.comboBoxTableTypeRecord.Location = new System.Drawing.Point(503, 129);
			this.comboBoxTableTypeRecord.Name = "comboBoxTableTypeRecord";
			this.comboBoxTableTypeRecord.Size = new System.Drawing.Size(85, 20);
			this.comboBoxTableTypeRecord.TabIndex = 19;
			// 
			// comboBoxTableTypeStep
			// 
			this.comboBoxTableTypeStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTableTypeStep.FormattingEnabled = true;
			this.comboBoxTableTypeStep.Location = new System.Drawing.Point(503, 105);
			this.comboBoxTableTypeStep.Name = "comboBoxTableTypeStep";
			this.comboBoxTableTypeStep.Size = new System.Drawing.Size(85, 20);
			this.comboBoxTableTypeStep.TabIndex = 18;
			// 
			// comboBoxTableTypeCycle
			// 
			this.comboBoxTableTypeCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTableTypeCycle.FormattingEnabled = true;
			this.comboBoxTableTypeCycle.Location = new System.Drawing.Point(503, 81);
			this.comboBoxTableTypeCycle.Name = "comboBoxTableTypeCycle";
			this.comboBoxTableTypeCycle.Size = new System.Drawing.Size(85, 20);
			this.comboBoxTableTypeCycle.TabIndex = 17;
			// 
			// comboBoxTableTypeStepSet
			// 
			this.comboBoxTableTypeStepSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTableTypeStepSet.FormattingEnabled = true;
			this.comboBoxTableTypeStepSet.Location = new System.Drawing.Point(503, 57);
			this.comboBoxTableTypeStepSet.Name = "comboBoxTableTypeStepSet";
			this.comboBoxTableTypeStepSet.Size = new System.Drawing.Size(85, 20);
			this.comboBoxTableTypeStepSet.TabIndex = 16;
			// 
			// comboBoxTableTypeChlStatus
			// 
			this.comboBoxTableTypeChlStatus.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxTableTypeChlStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTableTypeChlStatus.FormattingEnabled = true;
			this.comboBoxTableTypeChlStatus.Location = new System.Drawing.Point(503, 33);
			this.comboBoxTableTypeChlStatus.Name = "comboBoxTableTypeChlStatus";
			this.comboBoxTableTypeChlStatus.Size = new System.Drawing.Size(85, 20);
			this.comboBoxTableTypeChlStatus.TabIndex = 15;
			// 
			// txtRecord
			// 
			this.txtRecord.BackColor = System.Drawing.SystemColors.Window;
			this.txtRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRecord.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtRecord.Location = new System.Drawing.Point(606, 127);
			this.txtRecord.Name = "txtRecord";
			this.txtRecord.Size = new System.Drawing.Size(296, 23);
			this.txtRecord.TabIndex = 24;
			this.txtRecord.Text = "双击导出建表语句";
			this.txtRecord.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecord.TextEncode")));
			this.txtRecord.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtCreateTableSql_MouseDoubleClick);
			// 
			// txtStep
			// 
			this.txtStep.BackColor = System.Drawing.SystemColors.Window;
			this.txtStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStep.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtStep.Location = new System.Drawing.Point(606, 103);
			this.txtStep.Name = "txtStep";
			this.txtStep.Size = new System.Drawing.Size(296, 23);
			this.txtStep.TabIndex = 23;
			this.txtStep.Text = "双击导出建表语句";
			this.txtStep.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStep.TextEncode")));
			this.txtStep.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtCreateTableSql_MouseDoubleClick);
			// 
			// txtCycle
			// 
			this.txtCycle.BackColor = System.Drawing.SystemColors.Window;
			this.txtCycle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCycle.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtCycle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtCycle.Location = new System.Drawing.Point(606, 79);
			this.txtCycle.Name = "txtCycle";
			this.txtCycle.Size = new System.Drawing.Size(296, 23);
			this.txtCycle.TabIndex = 22;
			this.txtCycle.Text = "双击导出建表语句";
			this.txtCycle.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycle.TextEncode")));
			this.txtCycle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtCreateTableSql_MouseDoubleClick);
			// 
			// txtStepSet
			// 
			this.txtStepSet.BackColor = System.Drawing.SystemColors.Window;
			this.txtStepSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStepSet.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtStepSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtStepSet.Location = new System.Drawing.Point(606, 55);
			this.txtStepSet.Name = "txtStepSet";
			this.txtStepSet.Size = new System.Drawing.Size(296, 23);
			this.txtStepSet.TabIndex = 21;
			this.txtStepSet.Text = "双击导出建表语句";
			this.txtStepSet.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepSet.TextEncode")));
			this.txtStepSet.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtCreateTableSql_MouseDoubleClick);
			// 
			// txtChlStatus
			// 
			this.txtChlStatus.BackColor = System.Drawing.SystemColors.Window;
			this.txtChlStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtChlStatus.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtChlStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtChlStatus.Location = new System.Drawing.Point(606, 31);
			this.txtChlStatus.Name = "txtChlStatus";
			this.txtChlStatus.Size = new System.Drawing.Size(296, 23);
			this.txtChlStatus.TabIndex = 20;
			this.txtChlStatus.Text = "输入URL";
			this.txtChlStatus.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtChlStatus.TextEncode")));
			this.txtChlStatus.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtCreateTableSql_MouseDoubleClick);
			// 
			// comboBoxExportTypeRecord
			// 
			this.comboBoxExportTypeRecord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExportTypeRecord.FormattingEnabled = true;
			this.comboBoxExportTypeRecord.Location = new System.Drawing.Point(145, 129);
			this.comboBoxExportTypeRecord.Name = "comboBoxExportTypeRecord";
			this.comboBoxExportTypeRecord.Size = new System.Drawing.Size(134, 20);
			this.comboBoxExportTypeRecord.TabIndex = 9;
			this.comboBoxExportTypeRecord.SelectedIndexChanged += new System.EventHandler(this.comboBoxExportType_SelectedIndexChanged);
			// 
			// comboBoxExportTypeStep
			// 
			this.comboBoxExportTypeStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExportTypeStep.FormattingEnabled = true;
			this.comboBoxExportTypeStep.Location = new System.Drawing.Point(145, 105);
			this.comboBoxExportTypeStep.Name = "comboBoxExportTypeStep";
			this.comboBoxExportTypeStep.Size = new System.Drawing.Size(134, 20);
			this.comboBoxExportTypeStep.TabIndex = 8;
			this.comboBoxExportTypeStep.SelectedIndexChanged += new System.EventHandler(this.comboBoxExportType_SelectedIndexChanged);
			// 
			// comboBoxExportTypeCycle
			// 
			this.comboBoxExportTypeCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExportTypeCycle.FormattingEnabled = true;
			this.comboBoxExportTypeCycle.Location = new System.Drawing.Point(145, 81);
			this.comboBoxExportTypeCycle.Name = "comboBoxExportTypeCycle";
			this.comboBoxExportTypeCycle.Size = new System.Drawing.Size(134, 20);
			this.comboBoxExportTypeCycle.TabIndex = 7;
			this.comboBoxExportTypeCycle.SelectedIndexChanged += new System.EventHandler(this.comboBoxExportType_SelectedIndexChanged);
			// 
			// comboBoxExportTypeStepSet
			// 
			this.comboBoxExportTypeStepSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExportTypeStepSet.FormattingEnabled = true;
			this.comboBoxExportTypeStepSet.Location = new System.Drawing.Point(145, 57);
			this.comboBoxExportTypeStepSet.Name = "comboBoxExportTypeStepSet";
			this.comboBoxExportTypeStepSet.Size = new System.Drawing.Size(134, 20);
			this.comboBoxExportTypeStepSet.TabIndex = 6;
			this.comboBoxExportTypeStepSet.SelectedIndexChanged += new System.EventHandler(this.comboBoxExportType_SelectedIndexChanged);
			// 
			// comboBoxExportTypeChlStatus
			// 
			this.comboBoxExportTypeChlStatus.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxExportTypeChlStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExportTypeChlStatus.FormattingEnabled = true;
			this.comboBoxExportTypeChlStatus.Location = new System.Drawing.Point(145, 33);
			this.comboBoxExportTypeChlStatus.Name = "comboBoxExportTypeChlStatus";
			this.comboBoxExportTypeChlStatus.Size = new System.Drawing.Size(134, 20);
			this.comboBoxExportTypeChlStatus.TabIndex = 5;
			this.comboBoxExportTypeChlStatus.SelectedIndexChanged += new System.EventHandler(this.comboBoxExportType_SelectedIndexChanged);
			// 
			// lblPushType
			// 
			this.lblPushType.AutoSize = true;
			this.lblPushType.Location = new System.Drawing.Point(145, 12);
			this.lblPushType.Name = "lblPushType";
			this.lblPushType.Size = new System.Drawing.Size(53, 12);
			this.lblPushType.TabIndex = 19;
			this.lblPushType.Text = "推送方式";
			// 
			// txtTableNameStepSet
			// 
			this.txtTableNameStepSet.BackColor = System.Drawing.SystemColors.Window;
			this.txtTableNameStepSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTableNameStepSet.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtTableNameStepSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtTableNameStepSet.Location = new System.Drawing.Point(319, 55);
			this.txtTableNameStepSet.Name = "txtTableNameStepSet";
			this.txtTableNameStepSet.Size = new System.Drawing.Size(144, 23);
			this.txtTableNameStepSet.TabIndex = 11;
			this.txtTableNameStepSet.Text = "schedule";
			this.txtTableNameStepSet.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTableNameStepSet.TextEncode")));
			// 
			// checkBoxStepSet
			// 
			this.checkBoxStepSet.AutoSize = true;
			this.checkBoxStepSet.Location = new System.Drawing.Point(15, 59);
			this.checkBoxStepSet.Name = "checkBoxStepSet";
			this.checkBoxStepSet.Size = new System.Drawing.Size(72, 16);
			this.checkBoxStepSet.TabIndex = 1;
			this.checkBoxStepSet.Text = "工步设置";
			this.checkBoxStepSet.UseVisualStyleBackColor = true;
			// 
			// lblTableType
			// 
			this.lblTableType.AutoSize = true;
			this.lblTableType.Location = new System.Drawing.Point(502, 12);
			this.lblTableType.Name = "lblTableType";
			this.lblTableType.Size = new System.Drawing.Size(65, 12);
			this.lblTableType.TabIndex = 14;
			this.lblTableType.Text = "数据库分表";
			// 
			// lblTableName
			// 
			this.lblTableName.AutoSize = true;
			this.lblTableName.Location = new System.Drawing.Point(319, 12);
			this.lblTableName.Name = "lblTableName";
			this.lblTableName.Size = new System.Drawing.Size(65, 12);
			this.lblTableName.TabIndex = 13;
			this.lblTableName.Text = "数据库表名";
			// 
			// txtTableNameRecord
			// 
			this.txtTableNameRecord.BackColor = System.Drawing.SystemColors.Window;
			this.txtTableNameRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTableNameRecord.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtTableNameRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtTableNameRecord.Location = new System.Drawing.Point(319, 127);
			this.txtTableNameRecord.Name = "txtTableNameRecord";
			this.txtTableNameRecord.Size = new System.Drawing.Size(144, 23);
			this.txtTableNameRecord.TabIndex = 14;
			this.txtTableNameRecord.Text = "record";
			this.txtTableNameRecord.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTableNameRecord.TextEncode")));
			// 
			// txtTableNameStep
			// 
			this.txtTableNameStep.BackColor = System.Drawing.SystemColors.Window;
			this.txtTableNameStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTableNameStep.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtTableNameStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtTableNameStep.Location = new System.Drawing.Point(319, 103);
			this.txtTableNameStep.Name = "txtTableNameStep";
			this.txtTableNameStep.Size = new System.Drawing.Size(144, 23);
			this.txtTableNameStep.TabIndex = 13;
			this.txtTableNameStep.Text = "step";
			this.txtTableNameStep.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTableNameStep.TextEncode")));
			// 
			// txtTableNameCycle
			// 
			this.txtTableNameCycle.BackColor = System.Drawing.SystemColors.Window;
			this.txtTableNameCycle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTableNameCycle.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtTableNameCycle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtTableNameCycle.Location = new System.Drawing.Point(319, 79);
			this.txtTableNameCycle.Name = "txtTableNameCycle";
			this.txtTableNameCycle.Size = new System.Drawing.Size(144, 23);
			this.txtTableNameCycle.TabIndex = 12;
			this.txtTableNameCycle.Text = "cycle";
			this.txtTableNameCycle.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTableNameCycle.TextEncode")));
			// 
			// txtTableNameChlStatus
			// 
			this.txtTableNameChlStatus.BackColor = System.Drawing.SystemColors.Window;
			this.txtTableNameChlStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTableNameChlStatus.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtTableNameChlStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtTableNameChlStatus.Location = new System.Drawing.Point(319, 31);
			this.txtTableNameChlStatus.Name = "txtTableNameChlStatus";
			this.txtTableNameChlStatus.Size = new System.Drawing.Size(144, 23);
			this.txtTableNameChlStatus.TabIndex = 10;
			this.txtTableNameChlStatus.Text = "channel_status";
			this.txtTableNameChlStatus.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTableNameChlStatus.TextEncode")));
			// 
			// checkBoxRecord
			// 
			this.checkBoxRecord.AutoSize = true;
			this.checkBoxRecord.Location = new System.Drawing.Point(15, 131);
			this.checkBoxRecord.Name = "checkBoxRecord";
			this.checkBoxRecord.Size = new System.Drawing.Size(60, 16);
			this.checkBoxRecord.TabIndex = 4;
			this.checkBoxRecord.Text = "记录层";
			this.checkBoxRecord.UseVisualStyleBackColor = true;
			// 
			// checkBoxStep
			// 
			this.checkBoxStep.AutoSize = true;
			this.checkBoxStep.Location = new System.Drawing.Point(15, 107);
			this.checkBoxStep.Name = "checkBoxStep";
			this.checkBoxStep.Size = new System.Drawing.Size(60, 16);
			this.checkBoxStep.TabIndex = 3;
			this.checkBoxStep.Text = "工步层";
			this.checkBoxStep.UseVisualStyleBackColor = true;
			// 
			// checkBoxCycle
			// 
			this.checkBoxCycle.AutoSize = true;
			this.checkBoxCycle.Location = new System.Drawing.Point(15, 83);
			this.checkBoxCycle.Name = "checkBoxCycle";
			this.checkBoxCycle.Size = new System.Drawing.Size(60, 16);
			this.checkBoxCycle.TabIndex = 2;
			this.checkBoxCycle.Text = "循环层";
			this.checkBoxCycle.UseVisualStyleBackColor = true;
			// 
			// checkBoxChlStatus
			// 
			this.checkBoxChlStatus.AutoSize = true;
			this.checkBoxChlStatus.Location = new System.Drawing.Point(15, 35);
			this.checkBoxChlStatus.Name = "checkBoxChlStatus";
			this.checkBoxChlStatus.Size = new System.Drawing.Size(72, 16);
			this.checkBoxChlStatus.TabIndex = 0;
			this.checkBoxChlStatus.Text = "通道状态";
			this.checkBoxChlStatus.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(543, 734);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(786, 734);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 10;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.tabPageChlStatus);
			this.tabControl.Controls.Add(this.tabPageStepSet);
			this.tabControl.Controls.Add(this.tabPageCycle);
			this.tabControl.Controls.Add(this.tabPageStep);
			this.tabControl.Controls.Add(this.tabPageRecord);
			this.tabControl.Controls.Add(this.tabPageLog);
			this.tabControl.Controls.Add(this.tabPageDevInfo);
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(924, 288);
			this.tabControl.TabIndex = 7;
			// 
			// tabPageChlStatus
			// 
			this.tabPageChlStatus.Controls.Add(this.dataGridViewChlStatus);
			this.tabPageChlStatus.Location = new System.Drawing.Point(4, 22);
			this.tabPageChlStatus.Name = "tabPageChlStatus";
			this.tabPageChlStatus.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageChlStatus.Size = new System.Drawing.Size(916, 262);
			this.tabPageChlStatus.TabIndex = 0;
			this.tabPageChlStatus.Text = "通道状态";
			this.tabPageChlStatus.UseVisualStyleBackColor = true;
			// 
			// dataGridViewChlStatus
			// 
			this.dataGridViewChlStatus.AllowUserToAddRows = false;
			this.dataGridViewChlStatus.AllowUserToResizeRows = false;
			this.dataGridViewChlStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewChlStatus.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewChlStatus.bIntervalColor = false;
			this.dataGridViewChlStatus.bNeedDisableGray = false;
			this.dataGridViewChlStatus.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewChlStatus.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
			this.dataGridViewChlStatus.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewChlStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewChlStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewChlStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChlStatusCheck,
            this.colChlStatusParam,
            this.colChlStatusUnit,
            this.colChlStatusRadio,
            this.colChlStatusDataType,
            this.colChlStatusTitleCustom,
            this.colChlStatus});
			this.dataGridViewChlStatus.ContextMenuStrip = this.contextMenuStripSelect;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewChlStatus.DefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridViewChlStatus.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewChlStatus.EnableCellValueChanged = true;
			this.dataGridViewChlStatus.EnableHeadersVisualStyles = false;
			this.dataGridViewChlStatus.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.dataGridViewChlStatus.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.dataGridViewChlStatus.Location = new System.Drawing.Point(6, 6);
			this.dataGridViewChlStatus.Name = "dataGridViewChlStatus";
			this.dataGridViewChlStatus.ReDrawHead = false;
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle17.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewChlStatus.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
			this.dataGridViewChlStatus.RowHeadersVisible = false;
			this.dataGridViewChlStatus.RowTemplate.Height = 23;
			this.dataGridViewChlStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewChlStatus.Size = new System.Drawing.Size(904, 254);
			this.dataGridViewChlStatus.TabIndex = 0;
			this.dataGridViewChlStatus.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewChlStatus_CellDoubleClick);
			this.dataGridViewChlStatus.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
			this.dataGridViewChlStatus.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
			this.dataGridViewChlStatus.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
			// 
			// colChlStatusCheck
			// 
			this.colChlStatusCheck.FillWeight = 70F;
			this.colChlStatusCheck.HeaderText = "选择";
			this.colChlStatusCheck.MinimumWidth = 70;
			this.colChlStatusCheck.Name = "colChlStatusCheck";
			this.colChlStatusCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colChlStatusCheck.Width = 70;
			// 
			// colChlStatusParam
			// 
			this.colChlStatusParam.HeaderText = "参数";
			this.colChlStatusParam.Name = "colChlStatusParam";
			this.colChlStatusParam.ReadOnly = true;
			this.colChlStatusParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colChlStatusParam.Width = 200;
			// 
			// colChlStatusUnit
			// 
			this.colChlStatusUnit.HeaderText = "单位";
			this.colChlStatusUnit.Name = "colChlStatusUnit";
			this.colChlStatusUnit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colChlStatusUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colChlStatusRadio
			// 
			this.colChlStatusRadio.HeaderText = "小数点位数";
			this.colChlStatusRadio.Max = 9;
			this.colChlStatusRadio.MaxInputLength = 1;
			this.colChlStatusRadio.Min = 0;
			this.colChlStatusRadio.Name = "colChlStatusRadio";
			this.colChlStatusRadio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colChlStatusRadio.TextInputType = CommonCtrl.LimitTextBox.InputType.Int32;
			this.colChlStatusRadio.Width = 120;
			// 
			// colChlStatusDataType
			// 
			this.colChlStatusDataType.HeaderText = "数据类型";
			this.colChlStatusDataType.Name = "colChlStatusDataType";
			this.colChlStatusDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colChlStatusTitleCustom
			// 
			this.colChlStatusTitleCustom.HeaderText = "字段名";
			this.colChlStatusTitleCustom.Name = "colChlStatusTitleCustom";
			this.colChlStatusTitleCustom.RegexValue = "^[a-zA-Z][\\w]{0,}$";
			this.colChlStatusTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colChlStatusTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
			this.colChlStatusTitleCustom.Width = 200;
			// 
			// colChlStatus
			// 
			this.colChlStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colChlStatus.HeaderText = "默认值";
			this.colChlStatus.Name = "colChlStatus";
			this.colChlStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// contextMenuStripSelect
			// 
			this.contextMenuStripSelect.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.contextMenuStripSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSelect,
            this.MenuItemCancel,
            this.toolStripSeparator1,
            this.MenuItemMoveUp,
            this.MenuItemMoveDown,
            this.toolStripSeparator2,
            this.MenuItemExportInterfaceClass});
			this.contextMenuStripSelect.Name = "contextMenuStripSelect";
			this.contextMenuStripSelect.Size = new System.Drawing.Size(173, 126);
			this.contextMenuStripSelect.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripSelect_Opening);
			// 
			// MenuItemSelect
			// 
			this.MenuItemSelect.Name = "MenuItemSelect";
			this.MenuItemSelect.Size = new System.Drawing.Size(172, 22);
			this.MenuItemSelect.Text = "选择";
			this.MenuItemSelect.Click += new System.EventHandler(this.MenuItemSelect_Click);
			// 
			// MenuItemCancel
			// 
			this.MenuItemCancel.Name = "MenuItemCancel";
			this.MenuItemCancel.Size = new System.Drawing.Size(172, 22);
			this.MenuItemCancel.Text = "取消";
			this.MenuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
			// 
			// MenuItemMoveUp
			// 
			this.MenuItemMoveUp.Name = "MenuItemMoveUp";
			this.MenuItemMoveUp.Size = new System.Drawing.Size(172, 22);
			this.MenuItemMoveUp.Text = "上移";
			this.MenuItemMoveUp.Click += new System.EventHandler(this.MenuItemMoveUp_Click);
			// 
			// MenuItemMoveDown
			// 
			this.MenuItemMoveDown.Name = "MenuItemMoveDown";
			this.MenuItemMoveDown.Size = new System.Drawing.Size(172, 22);
			this.MenuItemMoveDown.Text = "下移";
			this.MenuItemMoveDown.Click += new System.EventHandler(this.MenuItemMoveDown_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(169, 6);
			// 
			// MenuItemExportInterfaceClass
			// 
			this.MenuItemExportInterfaceClass.Name = "MenuItemExportInterfaceClass";
			this.MenuItemExportInterfaceClass.Size = new System.Drawing.Size(172, 22);
			this.MenuItemExportInterfaceClass.Text = "导出接口测试用例";
			this.MenuItemExportInterfaceClass.Click += new System.EventHandler(this.MenuItemExportInterfaceClass_Click);
			// 
			// tabPageStepSet
			// 
			this.tabPageStepSet.Controls.Add(this.dataGridViewStepSet);
			this.tabPageStepSet.Location = new System.Drawing.Point(4, 22);
			this.tabPageStepSet.Name = "tabPageStepSet";
			this.tabPageStepSet.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageStepSet.Size = new System.Drawing.Size(916, 262);
			this.tabPageStepSet.TabIndex = 4;
			this.tabPageStepSet.Text = "工步设置";
			this.tabPageStepSet.UseVisualStyleBackColor = true;
			// 
			// dataGridViewStepSet
			// 
			this.dataGridViewStepSet.AllowUserToAddRows = false;
			this.dataGridViewStepSet.AllowUserToResizeRows = false;
			this.dataGridViewStepSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewStepSet.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewStepSet.bIntervalColor = false;
			this.dataGridViewStepSet.bNeedDisableGray = false;
			this.dataGridViewStepSet.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewStepSet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewStepSet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewStepSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewStepSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepSetCheck,
            this.colStepSetParam,
            this.colStepSetUnit,
            this.colStepSetRadio,
            this.colStepSetDataType,
            this.colStepSetTitleCustom});
			this.dataGridViewStepSet.ContextMenuStrip = this.contextMenuStripSelect;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewStepSet.DefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewStepSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewStepSet.EnableCellValueChanged = true;
			this.dataGridViewStepSet.EnableHeadersVisualStyles = false;
			this.dataGridViewStepSet.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.dataGridViewStepSet.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.dataGridViewStepSet.Location = new System.Drawing.Point(6, 6);
			this.dataGridViewStepSet.Name = "dataGridViewStepSet";
			this.dataGridViewStepSet.ReDrawHead = false;
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle18.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewStepSet.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
			this.dataGridViewStepSet.RowHeadersVisible = false;
			this.dataGridViewStepSet.RowTemplate.Height = 23;
			this.dataGridViewStepSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewStepSet.Size = new System.Drawing.Size(904, 254);
			this.dataGridViewStepSet.TabIndex = 1;
			this.dataGridViewStepSet.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStepSet_CellDoubleClick);
			this.dataGridViewStepSet.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
			this.dataGridViewStepSet.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
			this.dataGridViewStepSet.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
			// 
			// colStepSetCheck
			// 
			this.colStepSetCheck.FillWeight = 70F;
			this.colStepSetCheck.HeaderText = "选择";
			this.colStepSetCheck.MinimumWidth = 70;
			this.colStepSetCheck.Name = "colStepSetCheck";
			this.colStepSetCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colStepSetCheck.Width = 70;
			// 
			// colStepSetParam
			// 
			this.colStepSetParam.HeaderText = "参数";
			this.colStepSetParam.Name = "colStepSetParam";
			this.colStepSetParam.ReadOnly = true;
			this.colStepSetParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colStepSetParam.Width = 200;
			// 
			// colStepSetUnit
			// 
			this.colStepSetUnit.HeaderText = "单位";
			this.colStepSetUnit.Name = "colStepSetUnit";
			this.colStepSetUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colStepSetRadio
			// 
			this.colStepSetRadio.HeaderText = "小数点位数";
			this.colStepSetRadio.Max = 9;
			this.colStepSetRadio.MaxInputLength = 1;
			this.colStepSetRadio.Min = 0;
			this.colStepSetRadio.Name = "colStepSetRadio";
			this.colStepSetRadio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colStepSetRadio.TextInputType = CommonCtrl.LimitTextBox.InputType.Int32;
			this.colStepSetRadio.Width = 120;
			// 
			// colStepSetDataType
			// 
			this.colStepSetDataType.HeaderText = "数据类型";
			this.colStepSetDataType.Name = "colStepSetDataType";
			this.colStepSetDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colStepSetTitleCustom
			// 
			this.colStepSetTitleCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colStepSetTitleCustom.HeaderText = "字段名";
			this.colStepSetTitleCustom.Name = "colStepSetTitleCustom";
			this.colStepSetTitleCustom.RegexValue = "^[a-zA-Z][\\w]{0,}$";
			this.colStepSetTitleCustom.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colStepSetTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colStepSetTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
			// 
			// tabPageCycle
			// 
			this.tabPageCycle.Controls.Add(this.txtCycleCapFadingRate);
			this.tabPageCycle.Controls.Add(this.lblCycleCapFadingRate);
			this.tabPageCycle.Controls.Add(this.panelCycleParam);
			this.tabPageCycle.Controls.Add(this.groupBoxCycleRange);
			this.tabPageCycle.Location = new System.Drawing.Point(4, 22);
			this.tabPageCycle.Name = "tabPageCycle";
			this.tabPageCycle.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCycle.Size = new System.Drawing.Size(916, 262);
			this.tabPageCycle.TabIndex = 1;
			this.tabPageCycle.Text = "循环层";
			this.tabPageCycle.UseVisualStyleBackColor = true;
			// 
			// txtCycleCapFadingRate
			// 
			this.txtCycleCapFadingRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtCycleCapFadingRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCycleCapFadingRate.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtCycleCapFadingRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtCycleCapFadingRate.Location = new System.Drawing.Point(143, 145);
			this.txtCycleCapFadingRate.MaxLength = 10;
			this.txtCycleCapFadingRate.Name = "txtCycleCapFadingRate";
			this.txtCycleCapFadingRate.Size = new System.Drawing.Size(44, 23);
			this.txtCycleCapFadingRate.TabIndex = 17;
			this.txtCycleCapFadingRate.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleCapFadingRate.TextEncode")));
			this.txtCycleCapFadingRate.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
			// 
			// lblCycleCapFadingRate
			// 
			this.lblCycleCapFadingRate.Location = new System.Drawing.Point(9, 150);
			this.lblCycleCapFadingRate.Name = "lblCycleCapFadingRate";
			this.lblCycleCapFadingRate.Size = new System.Drawing.Size(125, 32);
			this.lblCycleCapFadingRate.TabIndex = 2;
			this.lblCycleCapFadingRate.Text = "保持率计算指定循环号";
			// 
			// panelCycleParam
			// 
			this.panelCycleParam.Controls.Add(this.dataGridViewCycle);
			this.panelCycleParam.Location = new System.Drawing.Point(212, 3);
			this.panelCycleParam.Name = "panelCycleParam";
			this.panelCycleParam.Size = new System.Drawing.Size(704, 257);
			this.panelCycleParam.TabIndex = 1;
			// 
			// dataGridViewCycle
			// 
			this.dataGridViewCycle.AllowUserToAddRows = false;
			this.dataGridViewCycle.AllowUserToResizeRows = false;
			this.dataGridViewCycle.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewCycle.bIntervalColor = false;
			this.dataGridViewCycle.bNeedDisableGray = false;
			this.dataGridViewCycle.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewCycle.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewCycle.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridViewCycle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewCycle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCycleTitleCheck,
            this.colCycleTitleParam,
            this.colCycleUnit,
            this.colCycleRadio,
            this.colCycleDataType,
            this.colCycleTitleCustom});
			this.dataGridViewCycle.ContextMenuStrip = this.contextMenuStripSelect;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewCycle.DefaultCellStyle = dataGridViewCellStyle8;
			this.dataGridViewCycle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewCycle.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewCycle.EnableCellValueChanged = true;
			this.dataGridViewCycle.EnableHeadersVisualStyles = false;
			this.dataGridViewCycle.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.dataGridViewCycle.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.dataGridViewCycle.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewCycle.Name = "dataGridViewCycle";
			this.dataGridViewCycle.ReDrawHead = false;
			dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle21.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewCycle.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
			this.dataGridViewCycle.RowHeadersVisible = false;
			this.dataGridViewCycle.RowTemplate.Height = 23;
			this.dataGridViewCycle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewCycle.Size = new System.Drawing.Size(704, 257);
			this.dataGridViewCycle.TabIndex = 1;
			this.dataGridViewCycle.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
			this.dataGridViewCycle.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
			this.dataGridViewCycle.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
			this.dataGridViewCycle.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
			// 
			// colCycleTitleCheck
			// 
			this.colCycleTitleCheck.FillWeight = 70F;
			this.colCycleTitleCheck.HeaderText = "选择";
			this.colCycleTitleCheck.Name = "colCycleTitleCheck";
			this.colCycleTitleCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colCycleTitleCheck.Width = 70;
			// 
			// colCycleTitleParam
			// 
			this.colCycleTitleParam.HeaderText = "参数";
			this.colCycleTitleParam.Name = "colCycleTitleParam";
			this.colCycleTitleParam.ReadOnly = true;
			this.colCycleTitleParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colCycleTitleParam.Width = 120;
			// 
			// colCycleUnit
			// 
			this.colCycleUnit.HeaderText = "单位";
			this.colCycleUnit.Name = "colCycleUnit";
			this.colCycleUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colCycleRadio
			// 
			this.colCycleRadio.HeaderText = "小数点位数";
			this.colCycleRadio.Max = 9;
			this.colCycleRadio.MaxInputLength = 1;
			this.colCycleRadio.Min = 0;
			this.colCycleRadio.Name = "colCycleRadio";
			this.colCycleRadio.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colCycleRadio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colCycleRadio.TextInputType = CommonCtrl.LimitTextBox.InputType.Int32;
			// 
			// colCycleDataType
			// 
			this.colCycleDataType.HeaderText = "数据类型";
			this.colCycleDataType.Name = "colCycleDataType";
			this.colCycleDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colCycleTitleCustom
			// 
			this.colCycleTitleCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colCycleTitleCustom.HeaderText = "字段名";
			this.colCycleTitleCustom.Name = "colCycleTitleCustom";
			this.colCycleTitleCustom.RegexValue = "^[a-zA-Z][\\w]{0,}$";
			this.colCycleTitleCustom.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colCycleTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colCycleTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
			// 
			// groupBoxCycleRange
			// 
			this.groupBoxCycleRange.Controls.Add(this.txtCycleRangeTo);
			this.groupBoxCycleRange.Controls.Add(this.lblCycleRangeTo);
			this.groupBoxCycleRange.Controls.Add(this.txtCycleRangeFrom);
			this.groupBoxCycleRange.Controls.Add(this.rbCycleRangeFrom);
			this.groupBoxCycleRange.Controls.Add(this.rbCycleRangeAll);
			this.groupBoxCycleRange.Location = new System.Drawing.Point(11, 14);
			this.groupBoxCycleRange.Name = "groupBoxCycleRange";
			this.groupBoxCycleRange.Size = new System.Drawing.Size(190, 114);
			this.groupBoxCycleRange.TabIndex = 0;
			this.groupBoxCycleRange.TabStop = false;
			this.groupBoxCycleRange.Text = "循环范围";
			// 
			// txtCycleRangeTo
			// 
			this.txtCycleRangeTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtCycleRangeTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCycleRangeTo.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtCycleRangeTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtCycleRangeTo.Location = new System.Drawing.Point(132, 61);
			this.txtCycleRangeTo.MaxLength = 10;
			this.txtCycleRangeTo.Name = "txtCycleRangeTo";
			this.txtCycleRangeTo.Size = new System.Drawing.Size(44, 23);
			this.txtCycleRangeTo.TabIndex = 16;
			this.txtCycleRangeTo.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleRangeTo.TextEncode")));
			this.txtCycleRangeTo.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
			// 
			// lblCycleRangeTo
			// 
			this.lblCycleRangeTo.AutoSize = true;
			this.lblCycleRangeTo.Location = new System.Drawing.Point(109, 67);
			this.lblCycleRangeTo.Name = "lblCycleRangeTo";
			this.lblCycleRangeTo.Size = new System.Drawing.Size(17, 12);
			this.lblCycleRangeTo.TabIndex = 15;
			this.lblCycleRangeTo.Text = "到";
			// 
			// txtCycleRangeFrom
			// 
			this.txtCycleRangeFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtCycleRangeFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCycleRangeFrom.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtCycleRangeFrom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtCycleRangeFrom.Location = new System.Drawing.Point(59, 61);
			this.txtCycleRangeFrom.MaxLength = 10;
			this.txtCycleRangeFrom.Name = "txtCycleRangeFrom";
			this.txtCycleRangeFrom.Size = new System.Drawing.Size(44, 23);
			this.txtCycleRangeFrom.TabIndex = 14;
			this.txtCycleRangeFrom.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleRangeFrom.TextEncode")));
			this.txtCycleRangeFrom.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
			// 
			// rbCycleRangeFrom
			// 
			this.rbCycleRangeFrom.AutoSize = true;
			this.rbCycleRangeFrom.Location = new System.Drawing.Point(9, 63);
			this.rbCycleRangeFrom.Name = "rbCycleRangeFrom";
			this.rbCycleRangeFrom.Size = new System.Drawing.Size(35, 16);
			this.rbCycleRangeFrom.TabIndex = 2;
			this.rbCycleRangeFrom.TabStop = true;
			this.rbCycleRangeFrom.Text = "从";
			this.rbCycleRangeFrom.UseVisualStyleBackColor = true;
			this.rbCycleRangeFrom.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// rbCycleRangeAll
			// 
			this.rbCycleRangeAll.AutoSize = true;
			this.rbCycleRangeAll.Location = new System.Drawing.Point(9, 31);
			this.rbCycleRangeAll.Name = "rbCycleRangeAll";
			this.rbCycleRangeAll.Size = new System.Drawing.Size(71, 16);
			this.rbCycleRangeAll.TabIndex = 1;
			this.rbCycleRangeAll.TabStop = true;
			this.rbCycleRangeAll.Text = "所有循环";
			this.rbCycleRangeAll.UseVisualStyleBackColor = true;
			this.rbCycleRangeAll.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// tabPageStep
			// 
			this.tabPageStep.Controls.Add(this.groupBoxStepType);
			this.tabPageStep.Controls.Add(this.groupBoxStepRange);
			this.tabPageStep.Controls.Add(this.panelStepParam);
			this.tabPageStep.Location = new System.Drawing.Point(4, 22);
			this.tabPageStep.Name = "tabPageStep";
			this.tabPageStep.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageStep.Size = new System.Drawing.Size(916, 262);
			this.tabPageStep.TabIndex = 2;
			this.tabPageStep.Text = "工步层";
			this.tabPageStep.UseVisualStyleBackColor = true;
			// 
			// groupBoxStepType
			// 
			this.groupBoxStepType.Controls.Add(this.cbDChgStep);
			this.groupBoxStepType.Controls.Add(this.cbChgStep);
			this.groupBoxStepType.Controls.Add(this.rbSomeStepType);
			this.groupBoxStepType.Controls.Add(this.rbAllStepType);
			this.groupBoxStepType.Location = new System.Drawing.Point(11, 114);
			this.groupBoxStepType.Name = "groupBoxStepType";
			this.groupBoxStepType.Size = new System.Drawing.Size(190, 125);
			this.groupBoxStepType.TabIndex = 4;
			this.groupBoxStepType.TabStop = false;
			this.groupBoxStepType.Text = "工步类型";
			// 
			// cbDChgStep
			// 
			this.cbDChgStep.AutoSize = true;
			this.cbDChgStep.Location = new System.Drawing.Point(107, 91);
			this.cbDChgStep.Name = "cbDChgStep";
			this.cbDChgStep.Size = new System.Drawing.Size(48, 16);
			this.cbDChgStep.TabIndex = 6;
			this.cbDChgStep.Text = "放电";
			this.cbDChgStep.UseVisualStyleBackColor = true;
			// 
			// cbChgStep
			// 
			this.cbChgStep.AutoSize = true;
			this.cbChgStep.Location = new System.Drawing.Point(33, 91);
			this.cbChgStep.Name = "cbChgStep";
			this.cbChgStep.Size = new System.Drawing.Size(48, 16);
			this.cbChgStep.TabIndex = 5;
			this.cbChgStep.Text = "充电";
			this.cbChgStep.UseVisualStyleBackColor = true;
			// 
			// rbSomeStepType
			// 
			this.rbSomeStepType.AutoSize = true;
			this.rbSomeStepType.Location = new System.Drawing.Point(9, 59);
			this.rbSomeStepType.Name = "rbSomeStepType";
			this.rbSomeStepType.Size = new System.Drawing.Size(95, 16);
			this.rbSomeStepType.TabIndex = 2;
			this.rbSomeStepType.TabStop = true;
			this.rbSomeStepType.Text = "部分工步类型";
			this.rbSomeStepType.UseVisualStyleBackColor = true;
			this.rbSomeStepType.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// rbAllStepType
			// 
			this.rbAllStepType.AutoSize = true;
			this.rbAllStepType.Location = new System.Drawing.Point(9, 31);
			this.rbAllStepType.Name = "rbAllStepType";
			this.rbAllStepType.Size = new System.Drawing.Size(95, 16);
			this.rbAllStepType.TabIndex = 1;
			this.rbAllStepType.TabStop = true;
			this.rbAllStepType.Text = "所有工步类型";
			this.rbAllStepType.UseVisualStyleBackColor = true;
			this.rbAllStepType.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// groupBoxStepRange
			// 
			this.groupBoxStepRange.Controls.Add(this.txtStepTo);
			this.groupBoxStepRange.Controls.Add(this.lblStepTo);
			this.groupBoxStepRange.Controls.Add(this.txtStepFrom);
			this.groupBoxStepRange.Controls.Add(this.rbStepFrom);
			this.groupBoxStepRange.Controls.Add(this.rbAllStep);
			this.groupBoxStepRange.Location = new System.Drawing.Point(11, 11);
			this.groupBoxStepRange.Name = "groupBoxStepRange";
			this.groupBoxStepRange.Size = new System.Drawing.Size(190, 95);
			this.groupBoxStepRange.TabIndex = 3;
			this.groupBoxStepRange.TabStop = false;
			this.groupBoxStepRange.Text = "工步范围";
			// 
			// txtStepTo
			// 
			this.txtStepTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtStepTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStepTo.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtStepTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtStepTo.Location = new System.Drawing.Point(132, 61);
			this.txtStepTo.MaxLength = 10;
			this.txtStepTo.Name = "txtStepTo";
			this.txtStepTo.Size = new System.Drawing.Size(44, 23);
			this.txtStepTo.TabIndex = 16;
			this.txtStepTo.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepTo.TextEncode")));
			this.txtStepTo.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
			// 
			// lblStepTo
			// 
			this.lblStepTo.AutoSize = true;
			this.lblStepTo.Location = new System.Drawing.Point(109, 67);
			this.lblStepTo.Name = "lblStepTo";
			this.lblStepTo.Size = new System.Drawing.Size(17, 12);
			this.lblStepTo.TabIndex = 15;
			this.lblStepTo.Text = "到";
			// 
			// txtStepFrom
			// 
			this.txtStepFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtStepFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStepFrom.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtStepFrom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtStepFrom.Location = new System.Drawing.Point(59, 61);
			this.txtStepFrom.MaxLength = 10;
			this.txtStepFrom.Name = "txtStepFrom";
			this.txtStepFrom.Size = new System.Drawing.Size(44, 23);
			this.txtStepFrom.TabIndex = 14;
			this.txtStepFrom.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepFrom.TextEncode")));
			this.txtStepFrom.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
			// 
			// rbStepFrom
			// 
			this.rbStepFrom.AutoSize = true;
			this.rbStepFrom.Location = new System.Drawing.Point(9, 63);
			this.rbStepFrom.Name = "rbStepFrom";
			this.rbStepFrom.Size = new System.Drawing.Size(35, 16);
			this.rbStepFrom.TabIndex = 2;
			this.rbStepFrom.TabStop = true;
			this.rbStepFrom.Text = "从";
			this.rbStepFrom.UseVisualStyleBackColor = true;
			this.rbStepFrom.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// rbAllStep
			// 
			this.rbAllStep.AutoSize = true;
			this.rbAllStep.Location = new System.Drawing.Point(9, 31);
			this.rbAllStep.Name = "rbAllStep";
			this.rbAllStep.Size = new System.Drawing.Size(71, 16);
			this.rbAllStep.TabIndex = 1;
			this.rbAllStep.TabStop = true;
			this.rbAllStep.Text = "所有工步";
			this.rbAllStep.UseVisualStyleBackColor = true;
			this.rbAllStep.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// panelStepParam
			// 
			this.panelStepParam.Controls.Add(this.dataGridViewStep);
			this.panelStepParam.Location = new System.Drawing.Point(212, 3);
			this.panelStepParam.Name = "panelStepParam";
			this.panelStepParam.Size = new System.Drawing.Size(704, 257);
			this.panelStepParam.TabIndex = 2;
			// 
			// dataGridViewStep
			// 
			this.dataGridViewStep.AllowUserToAddRows = false;
			this.dataGridViewStep.AllowUserToResizeRows = false;
			this.dataGridViewStep.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewStep.bIntervalColor = false;
			this.dataGridViewStep.bNeedDisableGray = false;
			this.dataGridViewStep.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewStep.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewStep.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewStep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewStep.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepTitleCheck,
            this.colStepTitleParam,
            this.colStepUnit,
            this.colStepRadio,
            this.colStepDataType,
            this.colStepTitleCustom});
			this.dataGridViewStep.ContextMenuStrip = this.contextMenuStripSelect;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewStep.DefaultCellStyle = dataGridViewCellStyle7;
			this.dataGridViewStep.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewStep.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewStep.EnableCellValueChanged = true;
			this.dataGridViewStep.EnableHeadersVisualStyles = false;
			this.dataGridViewStep.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.dataGridViewStep.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.dataGridViewStep.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewStep.Name = "dataGridViewStep";
			this.dataGridViewStep.ReDrawHead = false;
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle19.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewStep.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
			this.dataGridViewStep.RowHeadersVisible = false;
			this.dataGridViewStep.RowTemplate.Height = 23;
			this.dataGridViewStep.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewStep.Size = new System.Drawing.Size(704, 257);
			this.dataGridViewStep.TabIndex = 2;
			this.dataGridViewStep.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
			this.dataGridViewStep.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStep_CellDoubleClick);
			this.dataGridViewStep.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
			this.dataGridViewStep.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
			this.dataGridViewStep.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
			// 
			// colStepTitleCheck
			// 
			this.colStepTitleCheck.FillWeight = 70F;
			this.colStepTitleCheck.HeaderText = "选择";
			this.colStepTitleCheck.MinimumWidth = 70;
			this.colStepTitleCheck.Name = "colStepTitleCheck";
			this.colStepTitleCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colStepTitleCheck.Width = 70;
			// 
			// colStepTitleParam
			// 
			this.colStepTitleParam.HeaderText = "参数";
			this.colStepTitleParam.Name = "colStepTitleParam";
			this.colStepTitleParam.ReadOnly = true;
			this.colStepTitleParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colStepTitleParam.Width = 120;
			// 
			// colStepUnit
			// 
			this.colStepUnit.HeaderText = "单位";
			this.colStepUnit.Name = "colStepUnit";
			this.colStepUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colStepRadio
			// 
			this.colStepRadio.HeaderText = "小数点位数";
			this.colStepRadio.Max = 9;
			this.colStepRadio.MaxInputLength = 1;
			this.colStepRadio.Min = 0;
			this.colStepRadio.Name = "colStepRadio";
			this.colStepRadio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colStepRadio.TextInputType = CommonCtrl.LimitTextBox.InputType.Int32;
			// 
			// colStepDataType
			// 
			this.colStepDataType.HeaderText = "数据类型";
			this.colStepDataType.Name = "colStepDataType";
			this.colStepDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colStepTitleCustom
			// 
			this.colStepTitleCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colStepTitleCustom.HeaderText = "自定义字段名";
			this.colStepTitleCustom.Name = "colStepTitleCustom";
			this.colStepTitleCustom.RegexValue = "^[a-zA-Z][\\w]{0,}$";
			this.colStepTitleCustom.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colStepTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colStepTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
			// 
			// tabPageRecord
			// 
			this.tabPageRecord.Controls.Add(this.groupBoxStepTypeDetail);
			this.tabPageRecord.Controls.Add(this.groupBoxStepRangeDetail);
			this.tabPageRecord.Controls.Add(this.groupBoxCycleRangeDetail);
			this.tabPageRecord.Controls.Add(this.panelDetailParam);
			this.tabPageRecord.Location = new System.Drawing.Point(4, 22);
			this.tabPageRecord.Name = "tabPageRecord";
			this.tabPageRecord.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRecord.Size = new System.Drawing.Size(916, 262);
			this.tabPageRecord.TabIndex = 3;
			this.tabPageRecord.Text = "记录层";
			this.tabPageRecord.UseVisualStyleBackColor = true;
			// 
			// groupBoxStepTypeDetail
			// 
			this.groupBoxStepTypeDetail.Controls.Add(this.cbDChgStepDetail);
			this.groupBoxStepTypeDetail.Controls.Add(this.cbChgStepDetail);
			this.groupBoxStepTypeDetail.Controls.Add(this.rbSomeStepTypeDetail);
			this.groupBoxStepTypeDetail.Controls.Add(this.rbAllStepTypeDetail);
			this.groupBoxStepTypeDetail.Location = new System.Drawing.Point(11, 173);
			this.groupBoxStepTypeDetail.Name = "groupBoxStepTypeDetail";
			this.groupBoxStepTypeDetail.Size = new System.Drawing.Size(190, 89);
			this.groupBoxStepTypeDetail.TabIndex = 6;
			this.groupBoxStepTypeDetail.TabStop = false;
			this.groupBoxStepTypeDetail.Text = "工步类型";
			// 
			// cbDChgStepDetail
			// 
			this.cbDChgStepDetail.AutoSize = true;
			this.cbDChgStepDetail.Location = new System.Drawing.Point(107, 67);
			this.cbDChgStepDetail.Name = "cbDChgStepDetail";
			this.cbDChgStepDetail.Size = new System.Drawing.Size(48, 16);
			this.cbDChgStepDetail.TabIndex = 6;
			this.cbDChgStepDetail.Text = "放电";
			this.cbDChgStepDetail.UseVisualStyleBackColor = true;
			// 
			// cbChgStepDetail
			// 
			this.cbChgStepDetail.AutoSize = true;
			this.cbChgStepDetail.Location = new System.Drawing.Point(33, 67);
			this.cbChgStepDetail.Name = "cbChgStepDetail";
			this.cbChgStepDetail.Size = new System.Drawing.Size(48, 16);
			this.cbChgStepDetail.TabIndex = 5;
			this.cbChgStepDetail.Text = "充电";
			this.cbChgStepDetail.UseVisualStyleBackColor = true;
			// 
			// rbSomeStepTypeDetail
			// 
			this.rbSomeStepTypeDetail.AutoSize = true;
			this.rbSomeStepTypeDetail.Location = new System.Drawing.Point(9, 43);
			this.rbSomeStepTypeDetail.Name = "rbSomeStepTypeDetail";
			this.rbSomeStepTypeDetail.Size = new System.Drawing.Size(95, 16);
			this.rbSomeStepTypeDetail.TabIndex = 2;
			this.rbSomeStepTypeDetail.TabStop = true;
			this.rbSomeStepTypeDetail.Text = "部分工步类型";
			this.rbSomeStepTypeDetail.UseVisualStyleBackColor = true;
			this.rbSomeStepTypeDetail.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// rbAllStepTypeDetail
			// 
			this.rbAllStepTypeDetail.AutoSize = true;
			this.rbAllStepTypeDetail.Location = new System.Drawing.Point(9, 20);
			this.rbAllStepTypeDetail.Name = "rbAllStepTypeDetail";
			this.rbAllStepTypeDetail.Size = new System.Drawing.Size(95, 16);
			this.rbAllStepTypeDetail.TabIndex = 1;
			this.rbAllStepTypeDetail.TabStop = true;
			this.rbAllStepTypeDetail.Text = "所有工步类型";
			this.rbAllStepTypeDetail.UseVisualStyleBackColor = true;
			this.rbAllStepTypeDetail.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// groupBoxStepRangeDetail
			// 
			this.groupBoxStepRangeDetail.Controls.Add(this.txtStepToDetail);
			this.groupBoxStepRangeDetail.Controls.Add(this.lblStepToDetail);
			this.groupBoxStepRangeDetail.Controls.Add(this.txtStepFromDetail);
			this.groupBoxStepRangeDetail.Controls.Add(this.rbStepFromDetail);
			this.groupBoxStepRangeDetail.Controls.Add(this.rbAllStepDetail);
			this.groupBoxStepRangeDetail.Location = new System.Drawing.Point(11, 93);
			this.groupBoxStepRangeDetail.Name = "groupBoxStepRangeDetail";
			this.groupBoxStepRangeDetail.Size = new System.Drawing.Size(190, 75);
			this.groupBoxStepRangeDetail.TabIndex = 5;
			this.groupBoxStepRangeDetail.TabStop = false;
			this.groupBoxStepRangeDetail.Text = "工步范围";
			// 
			// txtStepToDetail
			// 
			this.txtStepToDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtStepToDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStepToDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtStepToDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtStepToDetail.Location = new System.Drawing.Point(132, 46);
			this.txtStepToDetail.MaxLength = 10;
			this.txtStepToDetail.Name = "txtStepToDetail";
			this.txtStepToDetail.Size = new System.Drawing.Size(44, 23);
			this.txtStepToDetail.TabIndex = 16;
			this.txtStepToDetail.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepToDetail.TextEncode")));
			this.txtStepToDetail.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
			// 
			// lblStepToDetail
			// 
			this.lblStepToDetail.AutoSize = true;
			this.lblStepToDetail.Location = new System.Drawing.Point(109, 52);
			this.lblStepToDetail.Name = "lblStepToDetail";
			this.lblStepToDetail.Size = new System.Drawing.Size(17, 12);
			this.lblStepToDetail.TabIndex = 15;
			this.lblStepToDetail.Text = "到";
			// 
			// txtStepFromDetail
			// 
			this.txtStepFromDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtStepFromDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStepFromDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtStepFromDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtStepFromDetail.Location = new System.Drawing.Point(59, 46);
			this.txtStepFromDetail.MaxLength = 10;
			this.txtStepFromDetail.Name = "txtStepFromDetail";
			this.txtStepFromDetail.Size = new System.Drawing.Size(44, 23);
			this.txtStepFromDetail.TabIndex = 14;
			this.txtStepFromDetail.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepFromDetail.TextEncode")));
			this.txtStepFromDetail.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
			// 
			// rbStepFromDetail
			// 
			this.rbStepFromDetail.AutoSize = true;
			this.rbStepFromDetail.Location = new System.Drawing.Point(9, 48);
			this.rbStepFromDetail.Name = "rbStepFromDetail";
			this.rbStepFromDetail.Size = new System.Drawing.Size(35, 16);
			this.rbStepFromDetail.TabIndex = 2;
			this.rbStepFromDetail.TabStop = true;
			this.rbStepFromDetail.Text = "从";
			this.rbStepFromDetail.UseVisualStyleBackColor = true;
			this.rbStepFromDetail.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// rbAllStepDetail
			// 
			this.rbAllStepDetail.AutoSize = true;
			this.rbAllStepDetail.Location = new System.Drawing.Point(9, 22);
			this.rbAllStepDetail.Name = "rbAllStepDetail";
			this.rbAllStepDetail.Size = new System.Drawing.Size(71, 16);
			this.rbAllStepDetail.TabIndex = 1;
			this.rbAllStepDetail.TabStop = true;
			this.rbAllStepDetail.Text = "所有工步";
			this.rbAllStepDetail.UseVisualStyleBackColor = true;
			this.rbAllStepDetail.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// groupBoxCycleRangeDetail
			// 
			this.groupBoxCycleRangeDetail.Controls.Add(this.txtCycleToDetail);
			this.groupBoxCycleRangeDetail.Controls.Add(this.lblCycleToDetail);
			this.groupBoxCycleRangeDetail.Controls.Add(this.txtCycleFromDetail);
			this.groupBoxCycleRangeDetail.Controls.Add(this.rbCycleFromDetail);
			this.groupBoxCycleRangeDetail.Controls.Add(this.rbAllCycleDetail);
			this.groupBoxCycleRangeDetail.Location = new System.Drawing.Point(11, 11);
			this.groupBoxCycleRangeDetail.Name = "groupBoxCycleRangeDetail";
			this.groupBoxCycleRangeDetail.Size = new System.Drawing.Size(190, 77);
			this.groupBoxCycleRangeDetail.TabIndex = 3;
			this.groupBoxCycleRangeDetail.TabStop = false;
			this.groupBoxCycleRangeDetail.Text = "循环范围";
			// 
			// txtCycleToDetail
			// 
			this.txtCycleToDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtCycleToDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCycleToDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtCycleToDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtCycleToDetail.Location = new System.Drawing.Point(132, 47);
			this.txtCycleToDetail.MaxLength = 10;
			this.txtCycleToDetail.Name = "txtCycleToDetail";
			this.txtCycleToDetail.Size = new System.Drawing.Size(44, 23);
			this.txtCycleToDetail.TabIndex = 16;
			this.txtCycleToDetail.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleToDetail.TextEncode")));
			this.txtCycleToDetail.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
			// 
			// lblCycleToDetail
			// 
			this.lblCycleToDetail.AutoSize = true;
			this.lblCycleToDetail.Location = new System.Drawing.Point(109, 53);
			this.lblCycleToDetail.Name = "lblCycleToDetail";
			this.lblCycleToDetail.Size = new System.Drawing.Size(17, 12);
			this.lblCycleToDetail.TabIndex = 15;
			this.lblCycleToDetail.Text = "到";
			// 
			// txtCycleFromDetail
			// 
			this.txtCycleFromDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
			this.txtCycleFromDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCycleFromDetail.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.txtCycleFromDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			this.txtCycleFromDetail.Location = new System.Drawing.Point(59, 47);
			this.txtCycleFromDetail.MaxLength = 10;
			this.txtCycleFromDetail.Name = "txtCycleFromDetail";
			this.txtCycleFromDetail.Size = new System.Drawing.Size(44, 23);
			this.txtCycleFromDetail.TabIndex = 14;
			this.txtCycleFromDetail.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleFromDetail.TextEncode")));
			this.txtCycleFromDetail.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt32;
			// 
			// rbCycleFromDetail
			// 
			this.rbCycleFromDetail.AutoSize = true;
			this.rbCycleFromDetail.Location = new System.Drawing.Point(9, 49);
			this.rbCycleFromDetail.Name = "rbCycleFromDetail";
			this.rbCycleFromDetail.Size = new System.Drawing.Size(35, 16);
			this.rbCycleFromDetail.TabIndex = 2;
			this.rbCycleFromDetail.TabStop = true;
			this.rbCycleFromDetail.Text = "从";
			this.rbCycleFromDetail.UseVisualStyleBackColor = true;
			this.rbCycleFromDetail.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// rbAllCycleDetail
			// 
			this.rbAllCycleDetail.AutoSize = true;
			this.rbAllCycleDetail.Location = new System.Drawing.Point(9, 24);
			this.rbAllCycleDetail.Name = "rbAllCycleDetail";
			this.rbAllCycleDetail.Size = new System.Drawing.Size(71, 16);
			this.rbAllCycleDetail.TabIndex = 1;
			this.rbAllCycleDetail.TabStop = true;
			this.rbAllCycleDetail.Text = "所有循环";
			this.rbAllCycleDetail.UseVisualStyleBackColor = true;
			this.rbAllCycleDetail.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// panelDetailParam
			// 
			this.panelDetailParam.Controls.Add(this.dataGridViewRecord);
			this.panelDetailParam.Location = new System.Drawing.Point(212, 3);
			this.panelDetailParam.Name = "panelDetailParam";
			this.panelDetailParam.Size = new System.Drawing.Size(704, 257);
			this.panelDetailParam.TabIndex = 2;
			// 
			// dataGridViewRecord
			// 
			this.dataGridViewRecord.AllowUserToAddRows = false;
			this.dataGridViewRecord.AllowUserToResizeRows = false;
			this.dataGridViewRecord.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewRecord.bIntervalColor = false;
			this.dataGridViewRecord.bNeedDisableGray = false;
			this.dataGridViewRecord.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewRecord.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewRecord.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.dataGridViewRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRecordTitleCheck,
            this.colRecordTitleParam,
            this.colRecordUnit,
            this.colRecordRadio,
            this.colRecordDataType,
            this.colRecordTitleCustom});
			this.dataGridViewRecord.ContextMenuStrip = this.contextMenuStripSelect;
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewRecord.DefaultCellStyle = dataGridViewCellStyle10;
			this.dataGridViewRecord.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewRecord.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewRecord.EnableCellValueChanged = true;
			this.dataGridViewRecord.EnableHeadersVisualStyles = false;
			this.dataGridViewRecord.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.dataGridViewRecord.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.dataGridViewRecord.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewRecord.Name = "dataGridViewRecord";
			this.dataGridViewRecord.ReDrawHead = false;
			dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle20.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewRecord.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
			this.dataGridViewRecord.RowHeadersVisible = false;
			this.dataGridViewRecord.RowTemplate.Height = 23;
			this.dataGridViewRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewRecord.Size = new System.Drawing.Size(704, 257);
			this.dataGridViewRecord.TabIndex = 3;
			this.dataGridViewRecord.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRecord_CellDoubleClick);
			this.dataGridViewRecord.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
			this.dataGridViewRecord.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
			this.dataGridViewRecord.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
			// 
			// colRecordTitleCheck
			// 
			this.colRecordTitleCheck.FillWeight = 70F;
			this.colRecordTitleCheck.HeaderText = "选择";
			this.colRecordTitleCheck.MinimumWidth = 70;
			this.colRecordTitleCheck.Name = "colRecordTitleCheck";
			this.colRecordTitleCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colRecordTitleCheck.Width = 70;
			// 
			// colRecordTitleParam
			// 
			this.colRecordTitleParam.HeaderText = "参数";
			this.colRecordTitleParam.Name = "colRecordTitleParam";
			this.colRecordTitleParam.ReadOnly = true;
			this.colRecordTitleParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colRecordTitleParam.Width = 120;
			// 
			// colRecordUnit
			// 
			this.colRecordUnit.HeaderText = "单位";
			this.colRecordUnit.Name = "colRecordUnit";
			this.colRecordUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colRecordRadio
			// 
			this.colRecordRadio.HeaderText = "小数点位数";
			this.colRecordRadio.Max = 9;
			this.colRecordRadio.MaxInputLength = 1;
			this.colRecordRadio.Min = 0;
			this.colRecordRadio.Name = "colRecordRadio";
			this.colRecordRadio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colRecordRadio.TextInputType = CommonCtrl.LimitTextBox.InputType.Int32;
			// 
			// colRecordDataType
			// 
			this.colRecordDataType.HeaderText = "数据类型";
			this.colRecordDataType.Name = "colRecordDataType";
			this.colRecordDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colRecordTitleCustom
			// 
			this.colRecordTitleCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colRecordTitleCustom.HeaderText = "自定义字段名";
			this.colRecordTitleCustom.Name = "colRecordTitleCustom";
			this.colRecordTitleCustom.RegexValue = "^[a-zA-Z][\\w]{0,}$";
			this.colRecordTitleCustom.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colRecordTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colRecordTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
			// 
			// tabPageLog
			// 
			this.tabPageLog.Controls.Add(this.dataGridViewLog);
			this.tabPageLog.Location = new System.Drawing.Point(4, 22);
			this.tabPageLog.Name = "tabPageLog";
			this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLog.Size = new System.Drawing.Size(916, 262);
			this.tabPageLog.TabIndex = 5;
			this.tabPageLog.Text = "日志";
			this.tabPageLog.UseVisualStyleBackColor = true;
			// 
			// dataGridViewLog
			// 
			this.dataGridViewLog.AllowUserToAddRows = false;
			this.dataGridViewLog.AllowUserToResizeRows = false;
			this.dataGridViewLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewLog.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewLog.bIntervalColor = false;
			this.dataGridViewLog.bNeedDisableGray = false;
			this.dataGridViewLog.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewLog.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
			this.dataGridViewLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLogCheck,
            this.colLogParam,
            this.colLogUnit,
            this.colLogRadio,
            this.colLogDataType,
            this.colLogTitleCustom});
			this.dataGridViewLog.ContextMenuStrip = this.contextMenuStripSelect;
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewLog.DefaultCellStyle = dataGridViewCellStyle12;
			this.dataGridViewLog.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewLog.EnableCellValueChanged = true;
			this.dataGridViewLog.EnableHeadersVisualStyles = false;
			this.dataGridViewLog.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.dataGridViewLog.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.dataGridViewLog.Location = new System.Drawing.Point(6, 6);
			this.dataGridViewLog.Name = "dataGridViewLog";
			this.dataGridViewLog.ReDrawHead = false;
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewLog.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
			this.dataGridViewLog.RowHeadersVisible = false;
			this.dataGridViewLog.RowTemplate.Height = 23;
			this.dataGridViewLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewLog.Size = new System.Drawing.Size(904, 254);
			this.dataGridViewLog.TabIndex = 2;
			this.dataGridViewLog.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
			this.dataGridViewLog.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
			this.dataGridViewLog.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
			// 
			// colLogCheck
			// 
			this.colLogCheck.FillWeight = 70F;
			this.colLogCheck.HeaderText = "选择";
			this.colLogCheck.MinimumWidth = 70;
			this.colLogCheck.Name = "colLogCheck";
			this.colLogCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colLogCheck.Width = 70;
			// 
			// colLogParam
			// 
			this.colLogParam.HeaderText = "参数";
			this.colLogParam.Name = "colLogParam";
			this.colLogParam.ReadOnly = true;
			this.colLogParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colLogParam.Width = 200;
			// 
			// colLogUnit
			// 
			this.colLogUnit.HeaderText = "单位";
			this.colLogUnit.Name = "colLogUnit";
			this.colLogUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colLogRadio
			// 
			this.colLogRadio.HeaderText = "小数点位数";
			this.colLogRadio.Max = 9;
			this.colLogRadio.MaxInputLength = 1;
			this.colLogRadio.Min = 0;
			this.colLogRadio.Name = "colLogRadio";
			this.colLogRadio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colLogRadio.TextInputType = CommonCtrl.LimitTextBox.InputType.Int32;
			this.colLogRadio.Width = 120;
			// 
			// colLogDataType
			// 
			this.colLogDataType.HeaderText = "数据类型";
			this.colLogDataType.Name = "colLogDataType";
			this.colLogDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colLogTitleCustom
			// 
			this.colLogTitleCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colLogTitleCustom.HeaderText = "字段名";
			this.colLogTitleCustom.Name = "colLogTitleCustom";
			this.colLogTitleCustom.RegexValue = "^[a-zA-Z][\\w]{0,}$";
			this.colLogTitleCustom.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colLogTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colLogTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
			// 
			// tabPageDevInfo
			// 
			this.tabPageDevInfo.Controls.Add(this.dataGridViewDevInfo);
			this.tabPageDevInfo.Location = new System.Drawing.Point(4, 22);
			this.tabPageDevInfo.Name = "tabPageDevInfo";
			this.tabPageDevInfo.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDevInfo.Size = new System.Drawing.Size(916, 262);
			this.tabPageDevInfo.TabIndex = 6;
			this.tabPageDevInfo.Text = "设备信息";
			this.tabPageDevInfo.UseVisualStyleBackColor = true;
			// 
			// dataGridViewDevInfo
			// 
			this.dataGridViewDevInfo.AllowUserToAddRows = false;
			this.dataGridViewDevInfo.AllowUserToResizeRows = false;
			this.dataGridViewDevInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewDevInfo.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewDevInfo.bIntervalColor = false;
			this.dataGridViewDevInfo.bNeedDisableGray = false;
			this.dataGridViewDevInfo.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDevInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDevInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
			this.dataGridViewDevInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewDevInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDevInfoCheck,
            this.colDevInfoParam,
            this.colDevInfoUnit,
            this.colDevInfoRadio,
            this.colDevInfoDataType,
            this.colDevInfoTitleCustom});
			this.dataGridViewDevInfo.ContextMenuStrip = this.contextMenuStripSelect;
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewDevInfo.DefaultCellStyle = dataGridViewCellStyle15;
			this.dataGridViewDevInfo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewDevInfo.EnableCellValueChanged = true;
			this.dataGridViewDevInfo.EnableHeadersVisualStyles = false;
			this.dataGridViewDevInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.dataGridViewDevInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.dataGridViewDevInfo.Location = new System.Drawing.Point(6, 4);
			this.dataGridViewDevInfo.Name = "dataGridViewDevInfo";
			this.dataGridViewDevInfo.ReDrawHead = false;
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle16.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
			dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
			dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewDevInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
			this.dataGridViewDevInfo.RowHeadersVisible = false;
			this.dataGridViewDevInfo.RowTemplate.Height = 23;
			this.dataGridViewDevInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewDevInfo.Size = new System.Drawing.Size(904, 254);
			this.dataGridViewDevInfo.TabIndex = 3;
			this.dataGridViewDevInfo.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
			this.dataGridViewDevInfo.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
			this.dataGridViewDevInfo.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
			// 
			// colDevInfoCheck
			// 
			this.colDevInfoCheck.FillWeight = 70F;
			this.colDevInfoCheck.HeaderText = "选择";
			this.colDevInfoCheck.MinimumWidth = 70;
			this.colDevInfoCheck.Name = "colDevInfoCheck";
			this.colDevInfoCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colDevInfoCheck.Width = 70;
			// 
			// colDevInfoParam
			// 
			this.colDevInfoParam.HeaderText = "参数";
			this.colDevInfoParam.Name = "colDevInfoParam";
			this.colDevInfoParam.ReadOnly = true;
			this.colDevInfoParam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colDevInfoParam.Width = 200;
			// 
			// colDevInfoUnit
			// 
			this.colDevInfoUnit.HeaderText = "单位";
			this.colDevInfoUnit.Name = "colDevInfoUnit";
			this.colDevInfoUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colDevInfoRadio
			// 
			this.colDevInfoRadio.HeaderText = "小数点位数";
			this.colDevInfoRadio.Max = 9;
			this.colDevInfoRadio.MaxInputLength = 1;
			this.colDevInfoRadio.Min = 0;
			this.colDevInfoRadio.Name = "colDevInfoRadio";
			this.colDevInfoRadio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colDevInfoRadio.TextInputType = CommonCtrl.LimitTextBox.InputType.Int32;
			this.colDevInfoRadio.Width = 120;
			// 
			// colDevInfoDataType
			// 
			this.colDevInfoDataType.HeaderText = "数据类型";
			this.colDevInfoDataType.Name = "colDevInfoDataType";
			this.colDevInfoDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colDevInfoTitleCustom
			// 
			this.colDevInfoTitleCustom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colDevInfoTitleCustom.HeaderText = "字段名";
			this.colDevInfoTitleCustom.Name = "colDevInfoTitleCustom";
			this.colDevInfoTitleCustom.RegexValue = "^[a-zA-Z][\\w]{0,}$";
			this.colDevInfoTitleCustom.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colDevInfoTitleCustom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colDevInfoTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
			// 
			// ExportSetWnd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(934, 761);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(950, 800);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(950, 700);
			this.Name = "ExportSetWnd";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "导出设置";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportSet_FormClosing);
			this.Load += new System.EventHandler(this.ExportSet_Load);
			this.panel1.ResumeLayout(false);
			this.panelSqlTabSet.ResumeLayout(false);
			this.groupBoxSet.ResumeLayout(false);
			this.groupBoxSet.PerformLayout();
			this.groupBoxUpload.ResumeLayout(false);
			this.groupBoxLanguage.ResumeLayout(false);
			this.groupBoxExportSql.ResumeLayout(false);
			this.groupBoxExportSql.PerformLayout();
			this.gpCycleMode.ResumeLayout(false);
			this.gpCycleMode.PerformLayout();
			this.groupBoxSqlTabSet.ResumeLayout(false);
			this.groupBoxSqlTabSet.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tabPageChlStatus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewChlStatus)).EndInit();
			this.contextMenuStripSelect.ResumeLayout(false);
			this.tabPageStepSet.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepSet)).EndInit();
			this.tabPageCycle.ResumeLayout(false);
			this.tabPageCycle.PerformLayout();
			this.panelCycleParam.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCycle)).EndInit();
			this.groupBoxCycleRange.ResumeLayout(false);
			this.groupBoxCycleRange.PerformLayout();
			this.tabPageStep.ResumeLayout(false);
			this.groupBoxStepType.ResumeLayout(false);
			this.groupBoxStepType.PerformLayout();
			this.groupBoxStepRange.ResumeLayout(false);
			this.groupBoxStepRange.PerformLayout();
			this.panelStepParam.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewStep)).EndInit();
			this.tabPageRecord.ResumeLayout(false);
			this.groupBoxStepTypeDetail.ResumeLayout(false);
			this.groupBoxStepTypeDetail.PerformLayout();
			this.groupBoxStepRangeDetail.ResumeLayout(false);
			this.groupBoxStepRangeDetail.PerformLayout();
			this.groupBoxCycleRangeDetail.ResumeLayout(false);
			this.groupBoxCycleRangeDetail.PerformLayout();
			this.panelDetailParam.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecord)).EndInit();
			this.tabPageLog.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewLog)).EndInit();
			this.tabPageDevInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevInfo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
    }
}
