namespace BatchProcess
{
	partial class OptionsForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpGeneral = new System.Windows.Forms.TabPage();
			this.tpProtected = new System.Windows.Forms.TabPage();
			this.tpPrint = new System.Windows.Forms.TabPage();
			this.tpSaveAs = new System.Windows.Forms.TabPage();
			this.tpTemplates = new System.Windows.Forms.TabPage();
			this.tpCustomProperties = new System.Windows.Forms.TabPage();
			this.bOK = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.cbModelsZoomToFit = new System.Windows.Forms.CheckBox();
			this.cbDrawingsZoomToFit = new System.Windows.Forms.CheckBox();
			this.cbLimitModelListFiles = new System.Windows.Forms.CheckBox();
			this.nudModelListFilesLimit = new System.Windows.Forms.NumericUpDown();
			this.lModelListFiles = new System.Windows.Forms.Label();
			this.cbAutomaticallyFindDrawings = new System.Windows.Forms.CheckBox();
			this.lCustomFields = new System.Windows.Forms.Label();
			this.lbCustomFields = new System.Windows.Forms.ListBox();
			this.bAddCustomField = new System.Windows.Forms.Button();
			this.bRemoveCustomField = new System.Windows.Forms.Button();
			this.lProtectedPaths = new System.Windows.Forms.Label();
			this.lbProtectedPaths = new System.Windows.Forms.ListBox();
			this.bAddProtectedPath = new System.Windows.Forms.Button();
			this.bRemoveProtectedPath = new System.Windows.Forms.Button();
			this.lProtectedFiles = new System.Windows.Forms.Label();
			this.lbProtectedFiles = new System.Windows.Forms.ListBox();
			this.bAddProtectedFile = new System.Windows.Forms.Button();
			this.bRemoveProtectedFile = new System.Windows.Forms.Button();
			this.cbPrintRange = new System.Windows.Forms.CheckBox();
			this.nudPrintRangeFrom = new System.Windows.Forms.NumericUpDown();
			this.lPrintRangeTo = new System.Windows.Forms.Label();
			this.nudPrintRangeTo = new System.Windows.Forms.NumericUpDown();
			this.cbPrintUseBlackWhiteList = new System.Windows.Forms.CheckBox();
			this.cbPrintBlackListMode = new System.Windows.Forms.CheckBox();
			this.lbPrintBlackWhiteList = new System.Windows.Forms.ListBox();
			this.bAddPrintBlackWhite = new System.Windows.Forms.Button();
			this.bRemovePrintBlackWhite = new System.Windows.Forms.Button();
			this.bPrinterSettings = new System.Windows.Forms.Button();
			this.cbSaveRange = new System.Windows.Forms.CheckBox();
			this.nudSaveRangeFrom = new System.Windows.Forms.NumericUpDown();
			this.lSaveRangeTo = new System.Windows.Forms.Label();
			this.nudSaveRangeTo = new System.Windows.Forms.NumericUpDown();
			this.cbSaveAsUseBlackWhiteList = new System.Windows.Forms.CheckBox();
			this.cbSaveAsBlackListMode = new System.Windows.Forms.CheckBox();
			this.lbSaveAsBlackWhiteList = new System.Windows.Forms.ListBox();
			this.bAddSaveAsBlackWhite = new System.Windows.Forms.Button();
			this.bRemoveSaveAsBlackWhite = new System.Windows.Forms.Button();
			this.gbSaveLocation = new System.Windows.Forms.GroupBox();
			this.rbSaveLocationTopLevel = new System.Windows.Forms.RadioButton();
			this.rbSaveLocationIndividualFolders = new System.Windows.Forms.RadioButton();
			this.rbSaveLocationSpecify = new System.Windows.Forms.RadioButton();
			this.gbConfigSave = new System.Windows.Forms.GroupBox();
			this.rbConfigSaveActive = new System.Windows.Forms.RadioButton();
			this.rbConfigSaveFirst = new System.Windows.Forms.RadioButton();
			this.rbConfigSaveAll = new System.Windows.Forms.RadioButton();
			this.cbSaveAs3DPDF = new System.Windows.Forms.CheckBox();
			this.cbUpdateRange = new System.Windows.Forms.CheckBox();
			this.nudUpdateRangeFrom = new System.Windows.Forms.NumericUpDown();
			this.lUpdateRangeTo = new System.Windows.Forms.Label();
			this.nudUpdateRangeTo = new System.Windows.Forms.NumericUpDown();
			this.cbTemplateUseBlackWhiteList = new System.Windows.Forms.CheckBox();
			this.cbTemplateBlackListMode = new System.Windows.Forms.CheckBox();
			this.lbTemplateBlackWhiteList = new System.Windows.Forms.ListBox();
			this.bAddTemplateBlackWhite = new System.Windows.Forms.Button();
			this.bRemoveTemplateBlackWhite = new System.Windows.Forms.Button();
			this.cbUseEditList = new System.Windows.Forms.CheckBox();
			this.lbTemplateEditList = new System.Windows.Forms.ListBox();
			this.bAddTemplateEdit = new System.Windows.Forms.Button();
			this.bRemoveTemplateEdit = new System.Windows.Forms.Button();
			this.cbOverrideTemplate = new System.Windows.Forms.CheckBox();
			this.tbTemplatePath = new System.Windows.Forms.TextBox();
			this.dgRules = new System.Windows.Forms.DataGridView();
			this.dgcName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcNewFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcPropertyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcActOnOptions = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcSetInOptions = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcOverwrite = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dgcRegexExpression = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lRuleName = new System.Windows.Forms.Label();
			this.tbRuleName = new System.Windows.Forms.TextBox();
			this.lRuleAction = new System.Windows.Forms.Label();
			this.cbRuleAction = new System.Windows.Forms.ComboBox();
			this.lRuleFieldName = new System.Windows.Forms.Label();
			this.cbRuleFieldName = new System.Windows.Forms.ComboBox();
			this.lRuleNewFieldName = new System.Windows.Forms.Label();
			this.tbRuleNewFieldName = new System.Windows.Forms.TextBox();
			this.lRuleValue = new System.Windows.Forms.Label();
			this.tbRuleValue = new System.Windows.Forms.TextBox();
			this.lRulePropertyType = new System.Windows.Forms.Label();
			this.cbRulePropertyType = new System.Windows.Forms.ComboBox();
			this.lRuleRegex = new System.Windows.Forms.Label();
			this.tbRuleRegex = new System.Windows.Forms.TextBox();
			this.cbRuleOverwrite = new System.Windows.Forms.CheckBox();
			this.lRuleActOn = new System.Windows.Forms.Label();
			this.cbRuleActOnPart = new System.Windows.Forms.CheckBox();
			this.cbRuleActOnAssembly = new System.Windows.Forms.CheckBox();
			this.cbRuleActOnDrawing = new System.Windows.Forms.CheckBox();
			this.lRuleSetIn = new System.Windows.Forms.Label();
			this.cbRuleSetInConfigProperty = new System.Windows.Forms.CheckBox();
			this.cbRuleSetInAllConfigProperties = new System.Windows.Forms.CheckBox();
			this.cbRuleSetInCustomProperty = new System.Windows.Forms.CheckBox();
			this.bAddRule = new System.Windows.Forms.Button();
			this.bDeleteRule = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tpGeneral.SuspendLayout();
			this.tpProtected.SuspendLayout();
			this.tpPrint.SuspendLayout();
			this.tpSaveAs.SuspendLayout();
			this.tpTemplates.SuspendLayout();
			this.tpCustomProperties.SuspendLayout();
			this.gbSaveLocation.SuspendLayout();
			this.gbConfigSave.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgRules)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudModelListFilesLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPrintRangeFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPrintRangeTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSaveRangeFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSaveRangeTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUpdateRangeFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUpdateRangeTo)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tpGeneral);
			this.tabControl1.Controls.Add(this.tpProtected);
			this.tabControl1.Controls.Add(this.tpPrint);
			this.tabControl1.Controls.Add(this.tpSaveAs);
			this.tabControl1.Controls.Add(this.tpTemplates);
			this.tabControl1.Controls.Add(this.tpCustomProperties);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Size = new System.Drawing.Size(536, 390);
			// 
			// tpGeneral
			// 
			this.tpGeneral.Controls.Add(this.cbModelsZoomToFit);
			this.tpGeneral.Controls.Add(this.cbDrawingsZoomToFit);
			this.tpGeneral.Controls.Add(this.cbLimitModelListFiles);
			this.tpGeneral.Controls.Add(this.nudModelListFilesLimit);
			this.tpGeneral.Controls.Add(this.lModelListFiles);
			this.tpGeneral.Controls.Add(this.cbAutomaticallyFindDrawings);
			this.tpGeneral.Controls.Add(this.lCustomFields);
			this.tpGeneral.Controls.Add(this.lbCustomFields);
			this.tpGeneral.Controls.Add(this.bAddCustomField);
			this.tpGeneral.Controls.Add(this.bRemoveCustomField);
			this.tpGeneral.Name = "tpGeneral";
			this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tpGeneral.Text = "General";
			// 
			// tpProtected
			// 
			this.tpProtected.Controls.Add(this.lProtectedPaths);
			this.tpProtected.Controls.Add(this.lbProtectedPaths);
			this.tpProtected.Controls.Add(this.bAddProtectedPath);
			this.tpProtected.Controls.Add(this.bRemoveProtectedPath);
			this.tpProtected.Controls.Add(this.lProtectedFiles);
			this.tpProtected.Controls.Add(this.lbProtectedFiles);
			this.tpProtected.Controls.Add(this.bAddProtectedFile);
			this.tpProtected.Controls.Add(this.bRemoveProtectedFile);
			this.tpProtected.Name = "tpProtected";
			this.tpProtected.Padding = new System.Windows.Forms.Padding(3);
			this.tpProtected.Text = "Protected";
			// 
			// tpPrint
			// 
			this.tpPrint.Controls.Add(this.cbPrintRange);
			this.tpPrint.Controls.Add(this.nudPrintRangeFrom);
			this.tpPrint.Controls.Add(this.lPrintRangeTo);
			this.tpPrint.Controls.Add(this.nudPrintRangeTo);
			this.tpPrint.Controls.Add(this.cbPrintUseBlackWhiteList);
			this.tpPrint.Controls.Add(this.cbPrintBlackListMode);
			this.tpPrint.Controls.Add(this.lbPrintBlackWhiteList);
			this.tpPrint.Controls.Add(this.bAddPrintBlackWhite);
			this.tpPrint.Controls.Add(this.bRemovePrintBlackWhite);
			this.tpPrint.Controls.Add(this.bPrinterSettings);
			this.tpPrint.Name = "tpPrint";
			this.tpPrint.Padding = new System.Windows.Forms.Padding(3);
			this.tpPrint.Text = "Print";
			// 
			// tpSaveAs
			// 
			this.tpSaveAs.Controls.Add(this.cbSaveRange);
			this.tpSaveAs.Controls.Add(this.nudSaveRangeFrom);
			this.tpSaveAs.Controls.Add(this.lSaveRangeTo);
			this.tpSaveAs.Controls.Add(this.nudSaveRangeTo);
			this.tpSaveAs.Controls.Add(this.cbSaveAsUseBlackWhiteList);
			this.tpSaveAs.Controls.Add(this.cbSaveAsBlackListMode);
			this.tpSaveAs.Controls.Add(this.lbSaveAsBlackWhiteList);
			this.tpSaveAs.Controls.Add(this.bAddSaveAsBlackWhite);
			this.tpSaveAs.Controls.Add(this.bRemoveSaveAsBlackWhite);
			this.tpSaveAs.Controls.Add(this.gbSaveLocation);
			this.tpSaveAs.Controls.Add(this.gbConfigSave);
			this.tpSaveAs.Controls.Add(this.cbSaveAs3DPDF);
			this.tpSaveAs.Name = "tpSaveAs";
			this.tpSaveAs.Padding = new System.Windows.Forms.Padding(3);
			this.tpSaveAs.Text = "Save As";
			// 
			// tpTemplates
			// 
			this.tpTemplates.Controls.Add(this.cbUpdateRange);
			this.tpTemplates.Controls.Add(this.nudUpdateRangeFrom);
			this.tpTemplates.Controls.Add(this.lUpdateRangeTo);
			this.tpTemplates.Controls.Add(this.nudUpdateRangeTo);
			this.tpTemplates.Controls.Add(this.cbTemplateUseBlackWhiteList);
			this.tpTemplates.Controls.Add(this.cbTemplateBlackListMode);
			this.tpTemplates.Controls.Add(this.lbTemplateBlackWhiteList);
			this.tpTemplates.Controls.Add(this.bAddTemplateBlackWhite);
			this.tpTemplates.Controls.Add(this.bRemoveTemplateBlackWhite);
			this.tpTemplates.Controls.Add(this.cbUseEditList);
			this.tpTemplates.Controls.Add(this.lbTemplateEditList);
			this.tpTemplates.Controls.Add(this.bAddTemplateEdit);
			this.tpTemplates.Controls.Add(this.bRemoveTemplateEdit);
			this.tpTemplates.Controls.Add(this.cbOverrideTemplate);
			this.tpTemplates.Controls.Add(this.tbTemplatePath);
			this.tpTemplates.Name = "tpTemplates";
			this.tpTemplates.Padding = new System.Windows.Forms.Padding(3);
			this.tpTemplates.Text = "Templates";
			// 
			// tpCustomProperties
			// 
			this.tpCustomProperties.Controls.Add(this.dgRules);
			this.tpCustomProperties.Controls.Add(this.lRuleName);
			this.tpCustomProperties.Controls.Add(this.tbRuleName);
			this.tpCustomProperties.Controls.Add(this.lRuleAction);
			this.tpCustomProperties.Controls.Add(this.cbRuleAction);
			this.tpCustomProperties.Controls.Add(this.lRuleFieldName);
			this.tpCustomProperties.Controls.Add(this.cbRuleFieldName);
			this.tpCustomProperties.Controls.Add(this.lRuleNewFieldName);
			this.tpCustomProperties.Controls.Add(this.tbRuleNewFieldName);
			this.tpCustomProperties.Controls.Add(this.lRuleValue);
			this.tpCustomProperties.Controls.Add(this.tbRuleValue);
			this.tpCustomProperties.Controls.Add(this.lRulePropertyType);
			this.tpCustomProperties.Controls.Add(this.cbRulePropertyType);
			this.tpCustomProperties.Controls.Add(this.lRuleRegex);
			this.tpCustomProperties.Controls.Add(this.tbRuleRegex);
			this.tpCustomProperties.Controls.Add(this.cbRuleOverwrite);
			this.tpCustomProperties.Controls.Add(this.lRuleActOn);
			this.tpCustomProperties.Controls.Add(this.cbRuleActOnPart);
			this.tpCustomProperties.Controls.Add(this.cbRuleActOnAssembly);
			this.tpCustomProperties.Controls.Add(this.cbRuleActOnDrawing);
			this.tpCustomProperties.Controls.Add(this.lRuleSetIn);
			this.tpCustomProperties.Controls.Add(this.cbRuleSetInConfigProperty);
			this.tpCustomProperties.Controls.Add(this.cbRuleSetInAllConfigProperties);
			this.tpCustomProperties.Controls.Add(this.cbRuleSetInCustomProperty);
			this.tpCustomProperties.Controls.Add(this.bAddRule);
			this.tpCustomProperties.Controls.Add(this.bDeleteRule);
			this.tpCustomProperties.Name = "tpCustomProperties";
			this.tpCustomProperties.Padding = new System.Windows.Forms.Padding(3);
			this.tpCustomProperties.Text = "Custom Properties";
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(392, 414);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(75, 23);
			this.bOK.Text = "OK";
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// bCancel
			// 
			this.bCancel.Location = new System.Drawing.Point(473, 414);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.Text = "Cancel";
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// cbModelsZoomToFit
			// 
			this.cbModelsZoomToFit.AutoSize = true;
			this.cbModelsZoomToFit.Location = new System.Drawing.Point(12, 12);
			this.cbModelsZoomToFit.Name = "cbModelsZoomToFit";
			this.cbModelsZoomToFit.Text = "Zoom to fit models";
			// 
			// cbDrawingsZoomToFit
			// 
			this.cbDrawingsZoomToFit.AutoSize = true;
			this.cbDrawingsZoomToFit.Location = new System.Drawing.Point(12, 35);
			this.cbDrawingsZoomToFit.Name = "cbDrawingsZoomToFit";
			this.cbDrawingsZoomToFit.Text = "Zoom to fit drawings";
			// 
			// cbLimitModelListFiles
			// 
			this.cbLimitModelListFiles.AutoSize = true;
			this.cbLimitModelListFiles.Location = new System.Drawing.Point(12, 58);
			this.cbLimitModelListFiles.Name = "cbLimitModelListFiles";
			this.cbLimitModelListFiles.Text = "Limit the model list to";
			// 
			// nudModelListFilesLimit
			// 
			this.nudModelListFilesLimit.Location = new System.Drawing.Point(170, 57);
			this.nudModelListFilesLimit.Maximum = new decimal(new int[] {100000, 0, 0, 0});
			this.nudModelListFilesLimit.Name = "nudModelListFilesLimit";
			this.nudModelListFilesLimit.Size = new System.Drawing.Size(60, 20);
			// 
			// lModelListFiles
			// 
			this.lModelListFiles.AutoSize = true;
			this.lModelListFiles.Location = new System.Drawing.Point(236, 59);
			this.lModelListFiles.Name = "lModelListFiles";
			this.lModelListFiles.Text = "files";
			// 
			// cbAutomaticallyFindDrawings
			// 
			this.cbAutomaticallyFindDrawings.AutoSize = true;
			this.cbAutomaticallyFindDrawings.Location = new System.Drawing.Point(12, 81);
			this.cbAutomaticallyFindDrawings.Name = "cbAutomaticallyFindDrawings";
			this.cbAutomaticallyFindDrawings.Text = "Find drawings automatically";
			// 
			// lCustomFields
			// 
			this.lCustomFields.AutoSize = true;
			this.lCustomFields.Location = new System.Drawing.Point(12, 112);
			this.lCustomFields.Name = "lCustomFields";
			this.lCustomFields.Text = "Custom field names:";
			// 
			// lbCustomFields
			// 
			this.lbCustomFields.Location = new System.Drawing.Point(12, 130);
			this.lbCustomFields.Name = "lbCustomFields";
			this.lbCustomFields.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbCustomFields.Size = new System.Drawing.Size(400, 160);
			// 
			// bAddCustomField
			// 
			this.bAddCustomField.Location = new System.Drawing.Point(420, 130);
			this.bAddCustomField.Name = "bAddCustomField";
			this.bAddCustomField.Size = new System.Drawing.Size(75, 23);
			this.bAddCustomField.Text = "Add...";
			this.bAddCustomField.Click += new System.EventHandler(this.bAddCustomField_Click);
			// 
			// bRemoveCustomField
			// 
			this.bRemoveCustomField.Location = new System.Drawing.Point(420, 159);
			this.bRemoveCustomField.Name = "bRemoveCustomField";
			this.bRemoveCustomField.Size = new System.Drawing.Size(75, 23);
			this.bRemoveCustomField.Text = "Remove";
			this.bRemoveCustomField.Click += new System.EventHandler(this.bRemoveCustomField_Click);
			// 
			// lProtectedPaths
			// 
			this.lProtectedPaths.AutoSize = true;
			this.lProtectedPaths.Location = new System.Drawing.Point(12, 12);
			this.lProtectedPaths.Name = "lProtectedPaths";
			this.lProtectedPaths.Text = "Protected folders:";
			// 
			// lbProtectedPaths
			// 
			this.lbProtectedPaths.Location = new System.Drawing.Point(12, 30);
			this.lbProtectedPaths.Name = "lbProtectedPaths";
			this.lbProtectedPaths.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbProtectedPaths.Size = new System.Drawing.Size(400, 130);
			// 
			// bAddProtectedPath
			// 
			this.bAddProtectedPath.Location = new System.Drawing.Point(420, 30);
			this.bAddProtectedPath.Name = "bAddProtectedPath";
			this.bAddProtectedPath.Size = new System.Drawing.Size(75, 23);
			this.bAddProtectedPath.Text = "Add...";
			this.bAddProtectedPath.Click += new System.EventHandler(this.bAddProtectedPath_Click);
			// 
			// bRemoveProtectedPath
			// 
			this.bRemoveProtectedPath.Location = new System.Drawing.Point(420, 59);
			this.bRemoveProtectedPath.Name = "bRemoveProtectedPath";
			this.bRemoveProtectedPath.Size = new System.Drawing.Size(75, 23);
			this.bRemoveProtectedPath.Text = "Remove";
			this.bRemoveProtectedPath.Click += new System.EventHandler(this.bRemoveProtectedPath_Click);
			// 
			// lProtectedFiles
			// 
			this.lProtectedFiles.AutoSize = true;
			this.lProtectedFiles.Location = new System.Drawing.Point(12, 172);
			this.lProtectedFiles.Name = "lProtectedFiles";
			this.lProtectedFiles.Text = "Protected files:";
			// 
			// lbProtectedFiles
			// 
			this.lbProtectedFiles.Location = new System.Drawing.Point(12, 190);
			this.lbProtectedFiles.Name = "lbProtectedFiles";
			this.lbProtectedFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbProtectedFiles.Size = new System.Drawing.Size(400, 130);
			// 
			// bAddProtectedFile
			// 
			this.bAddProtectedFile.Location = new System.Drawing.Point(420, 190);
			this.bAddProtectedFile.Name = "bAddProtectedFile";
			this.bAddProtectedFile.Size = new System.Drawing.Size(75, 23);
			this.bAddProtectedFile.Text = "Add...";
			this.bAddProtectedFile.Click += new System.EventHandler(this.bAddProtectedFile_Click);
			// 
			// bRemoveProtectedFile
			// 
			this.bRemoveProtectedFile.Location = new System.Drawing.Point(420, 219);
			this.bRemoveProtectedFile.Name = "bRemoveProtectedFile";
			this.bRemoveProtectedFile.Size = new System.Drawing.Size(75, 23);
			this.bRemoveProtectedFile.Text = "Remove";
			this.bRemoveProtectedFile.Click += new System.EventHandler(this.bRemoveProtectedFile_Click);
			// 
			// cbPrintRange
			// 
			this.cbPrintRange.AutoSize = true;
			this.cbPrintRange.Location = new System.Drawing.Point(12, 12);
			this.cbPrintRange.Name = "cbPrintRange";
			this.cbPrintRange.Text = "Print sheets from";
			// 
			// nudPrintRangeFrom
			// 
			this.nudPrintRangeFrom.Location = new System.Drawing.Point(150, 11);
			this.nudPrintRangeFrom.Maximum = new decimal(new int[] {100000, 0, 0, 0});
			this.nudPrintRangeFrom.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nudPrintRangeFrom.Name = "nudPrintRangeFrom";
			this.nudPrintRangeFrom.Size = new System.Drawing.Size(60, 20);
			// 
			// lPrintRangeTo
			// 
			this.lPrintRangeTo.AutoSize = true;
			this.lPrintRangeTo.Location = new System.Drawing.Point(216, 13);
			this.lPrintRangeTo.Name = "lPrintRangeTo";
			this.lPrintRangeTo.Text = "to";
			// 
			// nudPrintRangeTo
			// 
			this.nudPrintRangeTo.Location = new System.Drawing.Point(240, 11);
			this.nudPrintRangeTo.Maximum = new decimal(new int[] {100000, 0, 0, 0});
			this.nudPrintRangeTo.Name = "nudPrintRangeTo";
			this.nudPrintRangeTo.Size = new System.Drawing.Size(60, 20);
			// 
			// cbPrintUseBlackWhiteList
			// 
			this.cbPrintUseBlackWhiteList.AutoSize = true;
			this.cbPrintUseBlackWhiteList.Location = new System.Drawing.Point(12, 40);
			this.cbPrintUseBlackWhiteList.Name = "cbPrintUseBlackWhiteList";
			this.cbPrintUseBlackWhiteList.Text = "Use the sheet list";
			// 
			// cbPrintBlackListMode
			// 
			this.cbPrintBlackListMode.AutoSize = true;
			this.cbPrintBlackListMode.Location = new System.Drawing.Point(12, 63);
			this.cbPrintBlackListMode.Name = "cbPrintBlackListMode";
			this.cbPrintBlackListMode.Text = "Black list: the listed sheets are not printed";
			// 
			// lbPrintBlackWhiteList
			// 
			this.lbPrintBlackWhiteList.Location = new System.Drawing.Point(12, 88);
			this.lbPrintBlackWhiteList.Name = "lbPrintBlackWhiteList";
			this.lbPrintBlackWhiteList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbPrintBlackWhiteList.Size = new System.Drawing.Size(400, 200);
			// 
			// bAddPrintBlackWhite
			// 
			this.bAddPrintBlackWhite.Location = new System.Drawing.Point(420, 88);
			this.bAddPrintBlackWhite.Name = "bAddPrintBlackWhite";
			this.bAddPrintBlackWhite.Size = new System.Drawing.Size(75, 23);
			this.bAddPrintBlackWhite.Text = "Add...";
			this.bAddPrintBlackWhite.Click += new System.EventHandler(this.bAddPrintBlackWhite_Click);
			// 
			// bRemovePrintBlackWhite
			// 
			this.bRemovePrintBlackWhite.Location = new System.Drawing.Point(420, 117);
			this.bRemovePrintBlackWhite.Name = "bRemovePrintBlackWhite";
			this.bRemovePrintBlackWhite.Size = new System.Drawing.Size(75, 23);
			this.bRemovePrintBlackWhite.Text = "Remove";
			this.bRemovePrintBlackWhite.Click += new System.EventHandler(this.bRemovePrintBlackWhite_Click);
			// 
			// bPrinterSettings
			// 
			this.bPrinterSettings.Location = new System.Drawing.Point(12, 300);
			this.bPrinterSettings.Name = "bPrinterSettings";
			this.bPrinterSettings.Size = new System.Drawing.Size(120, 23);
			this.bPrinterSettings.Text = "Printer settings...";
			this.bPrinterSettings.Click += new System.EventHandler(this.bPrinterSettings_Click);
			// 
			// cbSaveRange
			// 
			this.cbSaveRange.AutoSize = true;
			this.cbSaveRange.Location = new System.Drawing.Point(12, 12);
			this.cbSaveRange.Name = "cbSaveRange";
			this.cbSaveRange.Text = "Save sheets from";
			// 
			// nudSaveRangeFrom
			// 
			this.nudSaveRangeFrom.Location = new System.Drawing.Point(150, 11);
			this.nudSaveRangeFrom.Maximum = new decimal(new int[] {100000, 0, 0, 0});
			this.nudSaveRangeFrom.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nudSaveRangeFrom.Name = "nudSaveRangeFrom";
			this.nudSaveRangeFrom.Size = new System.Drawing.Size(60, 20);
			// 
			// lSaveRangeTo
			// 
			this.lSaveRangeTo.AutoSize = true;
			this.lSaveRangeTo.Location = new System.Drawing.Point(216, 13);
			this.lSaveRangeTo.Name = "lSaveRangeTo";
			this.lSaveRangeTo.Text = "to";
			// 
			// nudSaveRangeTo
			// 
			this.nudSaveRangeTo.Location = new System.Drawing.Point(240, 11);
			this.nudSaveRangeTo.Maximum = new decimal(new int[] {100000, 0, 0, 0});
			this.nudSaveRangeTo.Name = "nudSaveRangeTo";
			this.nudSaveRangeTo.Size = new System.Drawing.Size(60, 20);
			// 
			// cbSaveAsUseBlackWhiteList
			// 
			this.cbSaveAsUseBlackWhiteList.AutoSize = true;
			this.cbSaveAsUseBlackWhiteList.Location = new System.Drawing.Point(12, 40);
			this.cbSaveAsUseBlackWhiteList.Name = "cbSaveAsUseBlackWhiteList";
			this.cbSaveAsUseBlackWhiteList.Text = "Use the sheet list";
			// 
			// cbSaveAsBlackListMode
			// 
			this.cbSaveAsBlackListMode.AutoSize = true;
			this.cbSaveAsBlackListMode.Location = new System.Drawing.Point(12, 63);
			this.cbSaveAsBlackListMode.Name = "cbSaveAsBlackListMode";
			this.cbSaveAsBlackListMode.Text = "Black list: the listed sheets are not saved";
			// 
			// lbSaveAsBlackWhiteList
			// 
			this.lbSaveAsBlackWhiteList.Location = new System.Drawing.Point(12, 88);
			this.lbSaveAsBlackWhiteList.Name = "lbSaveAsBlackWhiteList";
			this.lbSaveAsBlackWhiteList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbSaveAsBlackWhiteList.Size = new System.Drawing.Size(400, 120);
			// 
			// bAddSaveAsBlackWhite
			// 
			this.bAddSaveAsBlackWhite.Location = new System.Drawing.Point(420, 88);
			this.bAddSaveAsBlackWhite.Name = "bAddSaveAsBlackWhite";
			this.bAddSaveAsBlackWhite.Size = new System.Drawing.Size(75, 23);
			this.bAddSaveAsBlackWhite.Text = "Add...";
			this.bAddSaveAsBlackWhite.Click += new System.EventHandler(this.bAddSaveAsBlackWhite_Click);
			// 
			// bRemoveSaveAsBlackWhite
			// 
			this.bRemoveSaveAsBlackWhite.Location = new System.Drawing.Point(420, 117);
			this.bRemoveSaveAsBlackWhite.Name = "bRemoveSaveAsBlackWhite";
			this.bRemoveSaveAsBlackWhite.Size = new System.Drawing.Size(75, 23);
			this.bRemoveSaveAsBlackWhite.Text = "Remove";
			this.bRemoveSaveAsBlackWhite.Click += new System.EventHandler(this.bRemoveSaveAsBlackWhite_Click);
			// 
			// gbSaveLocation
			// 
			this.gbSaveLocation.Controls.Add(this.rbSaveLocationTopLevel);
			this.gbSaveLocation.Controls.Add(this.rbSaveLocationIndividualFolders);
			this.gbSaveLocation.Controls.Add(this.rbSaveLocationSpecify);
			this.gbSaveLocation.Location = new System.Drawing.Point(12, 216);
			this.gbSaveLocation.Name = "gbSaveLocation";
			this.gbSaveLocation.Size = new System.Drawing.Size(250, 96);
			this.gbSaveLocation.Text = "Save location";
			// 
			// rbSaveLocationTopLevel
			// 
			this.rbSaveLocationTopLevel.AutoSize = true;
			this.rbSaveLocationTopLevel.Location = new System.Drawing.Point(10, 20);
			this.rbSaveLocationTopLevel.Name = "rbSaveLocationTopLevel";
			this.rbSaveLocationTopLevel.Text = "Top level file's folder";
			// 
			// rbSaveLocationIndividualFolders
			// 
			this.rbSaveLocationIndividualFolders.AutoSize = true;
			this.rbSaveLocationIndividualFolders.Location = new System.Drawing.Point(10, 43);
			this.rbSaveLocationIndividualFolders.Name = "rbSaveLocationIndividualFolders";
			this.rbSaveLocationIndividualFolders.Text = "Each drawing's folder";
			// 
			// rbSaveLocationSpecify
			// 
			this.rbSaveLocationSpecify.AutoSize = true;
			this.rbSaveLocationSpecify.Location = new System.Drawing.Point(10, 66);
			this.rbSaveLocationSpecify.Name = "rbSaveLocationSpecify";
			this.rbSaveLocationSpecify.Text = "Ask for a folder";
			// 
			// gbConfigSave
			// 
			this.gbConfigSave.Controls.Add(this.rbConfigSaveActive);
			this.gbConfigSave.Controls.Add(this.rbConfigSaveFirst);
			this.gbConfigSave.Controls.Add(this.rbConfigSaveAll);
			this.gbConfigSave.Location = new System.Drawing.Point(270, 216);
			this.gbConfigSave.Name = "gbConfigSave";
			this.gbConfigSave.Size = new System.Drawing.Size(250, 96);
			this.gbConfigSave.Text = "Configurations";
			// 
			// rbConfigSaveActive
			// 
			this.rbConfigSaveActive.AutoSize = true;
			this.rbConfigSaveActive.Location = new System.Drawing.Point(10, 20);
			this.rbConfigSaveActive.Name = "rbConfigSaveActive";
			this.rbConfigSaveActive.Text = "Active configuration";
			// 
			// rbConfigSaveFirst
			// 
			this.rbConfigSaveFirst.AutoSize = true;
			this.rbConfigSaveFirst.Location = new System.Drawing.Point(10, 43);
			this.rbConfigSaveFirst.Name = "rbConfigSaveFirst";
			this.rbConfigSaveFirst.Text = "First configuration";
			// 
			// rbConfigSaveAll
			// 
			this.rbConfigSaveAll.AutoSize = true;
			this.rbConfigSaveAll.Location = new System.Drawing.Point(10, 66);
			this.rbConfigSaveAll.Name = "rbConfigSaveAll";
			this.rbConfigSaveAll.Text = "All configurations";
			// 
			// cbSaveAs3DPDF
			// 
			this.cbSaveAs3DPDF.AutoSize = true;
			this.cbSaveAs3DPDF.Location = new System.Drawing.Point(12, 322);
			this.cbSaveAs3DPDF.Name = "cbSaveAs3DPDF";
			this.cbSaveAs3DPDF.Text = "Save PDF files as 3D PDF";
			// 
			// cbUpdateRange
			// 
			this.cbUpdateRange.AutoSize = true;
			this.cbUpdateRange.Location = new System.Drawing.Point(12, 12);
			this.cbUpdateRange.Name = "cbUpdateRange";
			this.cbUpdateRange.Text = "Update sheets from";
			// 
			// nudUpdateRangeFrom
			// 
			this.nudUpdateRangeFrom.Location = new System.Drawing.Point(150, 11);
			this.nudUpdateRangeFrom.Maximum = new decimal(new int[] {100000, 0, 0, 0});
			this.nudUpdateRangeFrom.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nudUpdateRangeFrom.Name = "nudUpdateRangeFrom";
			this.nudUpdateRangeFrom.Size = new System.Drawing.Size(60, 20);
			// 
			// lUpdateRangeTo
			// 
			this.lUpdateRangeTo.AutoSize = true;
			this.lUpdateRangeTo.Location = new System.Drawing.Point(216, 13);
			this.lUpdateRangeTo.Name = "lUpdateRangeTo";
			this.lUpdateRangeTo.Text = "to";
			// 
			// nudUpdateRangeTo
			// 
			this.nudUpdateRangeTo.Location = new System.Drawing.Point(240, 11);
			this.nudUpdateRangeTo.Maximum = new decimal(new int[] {100000, 0, 0, 0});
			this.nudUpdateRangeTo.Name = "nudUpdateRangeTo";
			this.nudUpdateRangeTo.Size = new System.Drawing.Size(60, 20);
			// 
			// cbTemplateUseBlackWhiteList
			// 
			this.cbTemplateUseBlackWhiteList.AutoSize = true;
			this.cbTemplateUseBlackWhiteList.Location = new System.Drawing.Point(12, 40);
			this.cbTemplateUseBlackWhiteList.Name = "cbTemplateUseBlackWhiteList";
			this.cbTemplateUseBlackWhiteList.Text = "Use the sheet list";
			// 
			// cbTemplateBlackListMode
			// 
			this.cbTemplateBlackListMode.AutoSize = true;
			this.cbTemplateBlackListMode.Location = new System.Drawing.Point(12, 63);
			this.cbTemplateBlackListMode.Name = "cbTemplateBlackListMode";
			this.cbTemplateBlackListMode.Text = "Black list: the listed sheets are not updated";
			// 
			// lbTemplateBlackWhiteList
			// 
			this.lbTemplateBlackWhiteList.Location = new System.Drawing.Point(12, 88);
			this.lbTemplateBlackWhiteList.Name = "lbTemplateBlackWhiteList";
			this.lbTemplateBlackWhiteList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbTemplateBlackWhiteList.Size = new System.Drawing.Size(400, 95);
			// 
			// bAddTemplateBlackWhite
			// 
			this.bAddTemplateBlackWhite.Location = new System.Drawing.Point(420, 88);
			this.bAddTemplateBlackWhite.Name = "bAddTemplateBlackWhite";
			this.bAddTemplateBlackWhite.Size = new System.Drawing.Size(75, 23);
			this.bAddTemplateBlackWhite.Text = "Add...";
			this.bAddTemplateBlackWhite.Click += new System.EventHandler(this.bAddTemplateBlackWhite_Click);
			// 
			// bRemoveTemplateBlackWhite
			// 
			this.bRemoveTemplateBlackWhite.Location = new System.Drawing.Point(420, 117);
			this.bRemoveTemplateBlackWhite.Name = "bRemoveTemplateBlackWhite";
			this.bRemoveTemplateBlackWhite.Size = new System.Drawing.Size(75, 23);
			this.bRemoveTemplateBlackWhite.Text = "Remove";
			this.bRemoveTemplateBlackWhite.Click += new System.EventHandler(this.bRemoveTemplateBlackWhite_Click);
			// 
			// cbUseEditList
			// 
			this.cbUseEditList.AutoSize = true;
			this.cbUseEditList.Location = new System.Drawing.Point(12, 190);
			this.cbUseEditList.Name = "cbUseEditList";
			this.cbUseEditList.Text = "Edit the template path with the list (find>replace):";
			// 
			// lbTemplateEditList
			// 
			this.lbTemplateEditList.Location = new System.Drawing.Point(12, 213);
			this.lbTemplateEditList.Name = "lbTemplateEditList";
			this.lbTemplateEditList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbTemplateEditList.Size = new System.Drawing.Size(400, 95);
			// 
			// bAddTemplateEdit
			// 
			this.bAddTemplateEdit.Location = new System.Drawing.Point(420, 213);
			this.bAddTemplateEdit.Name = "bAddTemplateEdit";
			this.bAddTemplateEdit.Size = new System.Drawing.Size(75, 23);
			this.bAddTemplateEdit.Text = "Add...";
			this.bAddTemplateEdit.Click += new System.EventHandler(this.bAddTemplateEdit_Click);
			// 
			// bRemoveTemplateEdit
			// 
			this.bRemoveTemplateEdit.Location = new System.Drawing.Point(420, 242);
			this.bRemoveTemplateEdit.Name = "bRemoveTemplateEdit";
			this.bRemoveTemplateEdit.Size = new System.Drawing.Size(75, 23);
			this.bRemoveTemplateEdit.Text = "Remove";
			this.bRemoveTemplateEdit.Click += new System.EventHandler(this.bRemoveTemplateEdit_Click);
			// 
			// cbOverrideTemplate
			// 
			this.cbOverrideTemplate.AutoSize = true;
			this.cbOverrideTemplate.Location = new System.Drawing.Point(12, 322);
			this.cbOverrideTemplate.Name = "cbOverrideTemplate";
			this.cbOverrideTemplate.Text = "Override the template with:";
			// 
			// tbTemplatePath
			// 
			this.tbTemplatePath.Location = new System.Drawing.Point(180, 320);
			this.tbTemplatePath.Name = "tbTemplatePath";
			this.tbTemplatePath.Size = new System.Drawing.Size(332, 20);
			// 
			// dgRules
			// 
			this.dgRules.AllowUserToAddRows = false;
			this.dgRules.AllowUserToDeleteRows = false;
			this.dgRules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgRules.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.dgcName,
				this.dgcAction,
				this.dgcFieldName,
				this.dgcNewFieldName,
				this.dgcValue,
				this.dgcPropertyType,
				this.dgcActOnOptions,
				this.dgcSetInOptions,
				this.dgcOverwrite,
				this.dgcRegexExpression});
			this.dgRules.Location = new System.Drawing.Point(6, 6);
			this.dgRules.MultiSelect = false;
			this.dgRules.Name = "dgRules";
			this.dgRules.ReadOnly = true;
			this.dgRules.RowHeadersVisible = false;
			this.dgRules.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgRules.Size = new System.Drawing.Size(516, 150);
			// 
			// dgcName
			// 
			this.dgcName.HeaderText = "Name";
			this.dgcName.Name = "dgcName";
			// 
			// dgcAction
			// 
			this.dgcAction.HeaderText = "Action";
			this.dgcAction.Name = "dgcAction";
			// 
			// dgcFieldName
			// 
			this.dgcFieldName.HeaderText = "Field Name";
			this.dgcFieldName.Name = "dgcFieldName";
			// 
			// dgcNewFieldName
			// 
			this.dgcNewFieldName.HeaderText = "New Field Name";
			this.dgcNewFieldName.Name = "dgcNewFieldName";
			// 
			// dgcValue
			// 
			this.dgcValue.HeaderText = "Value";
			this.dgcValue.Name = "dgcValue";
			// 
			// dgcPropertyType
			// 
			this.dgcPropertyType.HeaderText = "Property Type";
			this.dgcPropertyType.Name = "dgcPropertyType";
			// 
			// dgcActOnOptions
			// 
			this.dgcActOnOptions.HeaderText = "Acts On";
			this.dgcActOnOptions.Name = "dgcActOnOptions";
			// 
			// dgcSetInOptions
			// 
			this.dgcSetInOptions.HeaderText = "Set In";
			this.dgcSetInOptions.Name = "dgcSetInOptions";
			// 
			// dgcOverwrite
			// 
			this.dgcOverwrite.HeaderText = "Overwrite";
			this.dgcOverwrite.Name = "dgcOverwrite";
			// 
			// dgcRegexExpression
			// 
			this.dgcRegexExpression.HeaderText = "Regex";
			this.dgcRegexExpression.Name = "dgcRegexExpression";
			// 
			// lRuleName
			// 
			this.lRuleName.AutoSize = true;
			this.lRuleName.Location = new System.Drawing.Point(6, 167);
			this.lRuleName.Name = "lRuleName";
			this.lRuleName.Text = "Name:";
			// 
			// tbRuleName
			// 
			this.tbRuleName.Location = new System.Drawing.Point(90, 164);
			this.tbRuleName.Name = "tbRuleName";
			this.tbRuleName.Size = new System.Drawing.Size(150, 20);
			// 
			// lRuleAction
			// 
			this.lRuleAction.AutoSize = true;
			this.lRuleAction.Location = new System.Drawing.Point(256, 167);
			this.lRuleAction.Name = "lRuleAction";
			this.lRuleAction.Text = "Action:";
			// 
			// cbRuleAction
			// 
			this.cbRuleAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRuleAction.Location = new System.Drawing.Point(356, 164);
			this.cbRuleAction.Name = "cbRuleAction";
			this.cbRuleAction.Size = new System.Drawing.Size(150, 21);
			// 
			// lRuleFieldName
			// 
			this.lRuleFieldName.AutoSize = true;
			this.lRuleFieldName.Location = new System.Drawing.Point(6, 193);
			this.lRuleFieldName.Name = "lRuleFieldName";
			this.lRuleFieldName.Text = "Field name:";
			// 
			// cbRuleFieldName
			// 
			this.cbRuleFieldName.Location = new System.Drawing.Point(90, 190);
			this.cbRuleFieldName.Name = "cbRuleFieldName";
			this.cbRuleFieldName.Size = new System.Drawing.Size(150, 21);
			this.cbRuleFieldName.DropDown += new System.EventHandler(this.cbRuleFieldName_DropDown);
			// 
			// lRuleNewFieldName
			// 
			this.lRuleNewFieldName.AutoSize = true;
			this.lRuleNewFieldName.Location = new System.Drawing.Point(256, 193);
			this.lRuleNewFieldName.Name = "lRuleNewFieldName";
			this.lRuleNewFieldName.Text = "New field name:";
			// 
			// tbRuleNewFieldName
			// 
			this.tbRuleNewFieldName.Location = new System.Drawing.Point(356, 190);
			this.tbRuleNewFieldName.Name = "tbRuleNewFieldName";
			this.tbRuleNewFieldName.Size = new System.Drawing.Size(150, 20);
			// 
			// lRuleValue
			// 
			this.lRuleValue.AutoSize = true;
			this.lRuleValue.Location = new System.Drawing.Point(6, 219);
			this.lRuleValue.Name = "lRuleValue";
			this.lRuleValue.Text = "Value:";
			// 
			// tbRuleValue
			// 
			this.tbRuleValue.Location = new System.Drawing.Point(90, 216);
			this.tbRuleValue.Name = "tbRuleValue";
			this.tbRuleValue.Size = new System.Drawing.Size(150, 20);
			// 
			// lRulePropertyType
			// 
			this.lRulePropertyType.AutoSize = true;
			this.lRulePropertyType.Location = new System.Drawing.Point(256, 219);
			this.lRulePropertyType.Name = "lRulePropertyType";
			this.lRulePropertyType.Text = "Property type:";
			// 
			// cbRulePropertyType
			// 
			this.cbRulePropertyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRulePropertyType.Location = new System.Drawing.Point(356, 216);
			this.cbRulePropertyType.Name = "cbRulePropertyType";
			this.cbRulePropertyType.Size = new System.Drawing.Size(150, 21);
			// 
			// lRuleRegex
			// 
			this.lRuleRegex.AutoSize = true;
			this.lRuleRegex.Location = new System.Drawing.Point(6, 245);
			this.lRuleRegex.Name = "lRuleRegex";
			this.lRuleRegex.Text = "Regex:";
			// 
			// tbRuleRegex
			// 
			this.tbRuleRegex.Location = new System.Drawing.Point(90, 242);
			this.tbRuleRegex.Name = "tbRuleRegex";
			this.tbRuleRegex.Size = new System.Drawing.Size(150, 20);
			// 
			// cbRuleOverwrite
			// 
			this.cbRuleOverwrite.AutoSize = true;
			this.cbRuleOverwrite.Location = new System.Drawing.Point(356, 244);
			this.cbRuleOverwrite.Name = "cbRuleOverwrite";
			this.cbRuleOverwrite.Text = "Overwrite";
			// 
			// lRuleActOn
			// 
			this.lRuleActOn.AutoSize = true;
			this.lRuleActOn.Location = new System.Drawing.Point(6, 271);
			this.lRuleActOn.Name = "lRuleActOn";
			this.lRuleActOn.Text = "Acts on:";
			// 
			// cbRuleActOnPart
			// 
			this.cbRuleActOnPart.AutoSize = true;
			this.cbRuleActOnPart.Location = new System.Drawing.Point(90, 270);
			this.cbRuleActOnPart.Name = "cbRuleActOnPart";
			this.cbRuleActOnPart.Text = "Part";
			// 
			// cbRuleActOnAssembly
			// 
			this.cbRuleActOnAssembly.AutoSize = true;
			this.cbRuleActOnAssembly.Location = new System.Drawing.Point(150, 270);
			this.cbRuleActOnAssembly.Name = "cbRuleActOnAssembly";
			this.cbRuleActOnAssembly.Text = "Assembly";
			// 
			// cbRuleActOnDrawing
			// 
			this.cbRuleActOnDrawing.AutoSize = true;
			this.cbRuleActOnDrawing.Location = new System.Drawing.Point(235, 270);
			this.cbRuleActOnDrawing.Name = "cbRuleActOnDrawing";
			this.cbRuleActOnDrawing.Text = "Drawing";
			// 
			// lRuleSetIn
			// 
			this.lRuleSetIn.AutoSize = true;
			this.lRuleSetIn.Location = new System.Drawing.Point(6, 297);
			this.lRuleSetIn.Name = "lRuleSetIn";
			this.lRuleSetIn.Text = "Set in:";
			// 
			// cbRuleSetInConfigProperty
			// 
			this.cbRuleSetInConfigProperty.AutoSize = true;
			this.cbRuleSetInConfigProperty.Location = new System.Drawing.Point(90, 296);
			this.cbRuleSetInConfigProperty.Name = "cbRuleSetInConfigProperty";
			this.cbRuleSetInConfigProperty.Text = "Config Property";
			// 
			// cbRuleSetInAllConfigProperties
			// 
			this.cbRuleSetInAllConfigProperties.AutoSize = true;
			this.cbRuleSetInAllConfigProperties.Location = new System.Drawing.Point(205, 296);
			this.cbRuleSetInAllConfigProperties.Name = "cbRuleSetInAllConfigProperties";
			this.cbRuleSetInAllConfigProperties.Text = "All Config Properties";
			// 
			// cbRuleSetInCustomProperty
			// 
			this.cbRuleSetInCustomProperty.AutoSize = true;
			this.cbRuleSetInCustomProperty.Location = new System.Drawing.Point(356, 296);
			this.cbRuleSetInCustomProperty.Name = "cbRuleSetInCustomProperty";
			this.cbRuleSetInCustomProperty.Text = "Custom Property";
			// 
			// bAddRule
			// 
			this.bAddRule.Location = new System.Drawing.Point(90, 322);
			this.bAddRule.Name = "bAddRule";
			this.bAddRule.Size = new System.Drawing.Size(75, 23);
			this.bAddRule.Text = "Add rule";
			this.bAddRule.Click += new System.EventHandler(this.bAddRule_Click);
			// 
			// bDeleteRule
			// 
			this.bDeleteRule.Location = new System.Drawing.Point(171, 322);
			this.bDeleteRule.Name = "bDeleteRule";
			this.bDeleteRule.Size = new System.Drawing.Size(75, 23);
			this.bDeleteRule.Text = "Delete rule";
			this.bDeleteRule.Click += new System.EventHandler(this.bDeleteRule_Click);
			// 
			// OptionsForm
			// 
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(560, 449);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.tabControl1.ResumeLayout(false);
			this.tpGeneral.ResumeLayout(false);
			this.tpGeneral.PerformLayout();
			this.tpProtected.ResumeLayout(false);
			this.tpProtected.PerformLayout();
			this.tpPrint.ResumeLayout(false);
			this.tpPrint.PerformLayout();
			this.tpSaveAs.ResumeLayout(false);
			this.tpSaveAs.PerformLayout();
			this.tpTemplates.ResumeLayout(false);
			this.tpTemplates.PerformLayout();
			this.tpCustomProperties.ResumeLayout(false);
			this.tpCustomProperties.PerformLayout();
			this.gbSaveLocation.ResumeLayout(false);
			this.gbSaveLocation.PerformLayout();
			this.gbConfigSave.ResumeLayout(false);
			this.gbConfigSave.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgRules)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudModelListFilesLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPrintRangeFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPrintRangeTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSaveRangeFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSaveRangeTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUpdateRangeFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudUpdateRangeTo)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpGeneral;
		private System.Windows.Forms.TabPage tpProtected;
		private System.Windows.Forms.TabPage tpPrint;
		private System.Windows.Forms.TabPage tpSaveAs;
		private System.Windows.Forms.TabPage tpTemplates;
		private System.Windows.Forms.TabPage tpCustomProperties;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.CheckBox cbModelsZoomToFit;
		private System.Windows.Forms.CheckBox cbDrawingsZoomToFit;
		private System.Windows.Forms.CheckBox cbLimitModelListFiles;
		private System.Windows.Forms.NumericUpDown nudModelListFilesLimit;
		private System.Windows.Forms.Label lModelListFiles;
		private System.Windows.Forms.CheckBox cbAutomaticallyFindDrawings;
		private System.Windows.Forms.Label lCustomFields;
		private System.Windows.Forms.ListBox lbCustomFields;
		private System.Windows.Forms.Button bAddCustomField;
		private System.Windows.Forms.Button bRemoveCustomField;
		private System.Windows.Forms.Label lProtectedPaths;
		private System.Windows.Forms.ListBox lbProtectedPaths;
		private System.Windows.Forms.Button bAddProtectedPath;
		private System.Windows.Forms.Button bRemoveProtectedPath;
		private System.Windows.Forms.Label lProtectedFiles;
		private System.Windows.Forms.ListBox lbProtectedFiles;
		private System.Windows.Forms.Button bAddProtectedFile;
		private System.Windows.Forms.Button bRemoveProtectedFile;
		private System.Windows.Forms.CheckBox cbPrintRange;
		private System.Windows.Forms.NumericUpDown nudPrintRangeFrom;
		private System.Windows.Forms.Label lPrintRangeTo;
		private System.Windows.Forms.NumericUpDown nudPrintRangeTo;
		private System.Windows.Forms.CheckBox cbPrintUseBlackWhiteList;
		private System.Windows.Forms.CheckBox cbPrintBlackListMode;
		private System.Windows.Forms.ListBox lbPrintBlackWhiteList;
		private System.Windows.Forms.Button bAddPrintBlackWhite;
		private System.Windows.Forms.Button bRemovePrintBlackWhite;
		private System.Windows.Forms.Button bPrinterSettings;
		private System.Windows.Forms.CheckBox cbSaveRange;
		private System.Windows.Forms.NumericUpDown nudSaveRangeFrom;
		private System.Windows.Forms.Label lSaveRangeTo;
		private System.Windows.Forms.NumericUpDown nudSaveRangeTo;
		private System.Windows.Forms.CheckBox cbSaveAsUseBlackWhiteList;
		private System.Windows.Forms.CheckBox cbSaveAsBlackListMode;
		private System.Windows.Forms.ListBox lbSaveAsBlackWhiteList;
		private System.Windows.Forms.Button bAddSaveAsBlackWhite;
		private System.Windows.Forms.Button bRemoveSaveAsBlackWhite;
		private System.Windows.Forms.GroupBox gbSaveLocation;
		private System.Windows.Forms.RadioButton rbSaveLocationTopLevel;
		private System.Windows.Forms.RadioButton rbSaveLocationIndividualFolders;
		private System.Windows.Forms.RadioButton rbSaveLocationSpecify;
		private System.Windows.Forms.GroupBox gbConfigSave;
		private System.Windows.Forms.RadioButton rbConfigSaveActive;
		private System.Windows.Forms.RadioButton rbConfigSaveFirst;
		private System.Windows.Forms.RadioButton rbConfigSaveAll;
		private System.Windows.Forms.CheckBox cbSaveAs3DPDF;
		private System.Windows.Forms.CheckBox cbUpdateRange;
		private System.Windows.Forms.NumericUpDown nudUpdateRangeFrom;
		private System.Windows.Forms.Label lUpdateRangeTo;
		private System.Windows.Forms.NumericUpDown nudUpdateRangeTo;
		private System.Windows.Forms.CheckBox cbTemplateUseBlackWhiteList;
		private System.Windows.Forms.CheckBox cbTemplateBlackListMode;
		private System.Windows.Forms.ListBox lbTemplateBlackWhiteList;
		private System.Windows.Forms.Button bAddTemplateBlackWhite;
		private System.Windows.Forms.Button bRemoveTemplateBlackWhite;
		private System.Windows.Forms.CheckBox cbUseEditList;
		private System.Windows.Forms.ListBox lbTemplateEditList;
		private System.Windows.Forms.Button bAddTemplateEdit;
		private System.Windows.Forms.Button bRemoveTemplateEdit;
		private System.Windows.Forms.CheckBox cbOverrideTemplate;
		private System.Windows.Forms.TextBox tbTemplatePath;
		private System.Windows.Forms.DataGridView dgRules;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcName;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcAction;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcFieldName;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcNewFieldName;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcPropertyType;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcActOnOptions;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcSetInOptions;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgcOverwrite;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcRegexExpression;
		private System.Windows.Forms.Label lRuleName;
		private System.Windows.Forms.TextBox tbRuleName;
		private System.Windows.Forms.Label lRuleAction;
		private System.Windows.Forms.ComboBox cbRuleAction;
		private System.Windows.Forms.Label lRuleFieldName;
		private System.Windows.Forms.ComboBox cbRuleFieldName;
		private System.Windows.Forms.Label lRuleNewFieldName;
		private System.Windows.Forms.TextBox tbRuleNewFieldName;
		private System.Windows.Forms.Label lRuleValue;
		private System.Windows.Forms.TextBox tbRuleValue;
		private System.Windows.Forms.Label lRulePropertyType;
		private System.Windows.Forms.ComboBox cbRulePropertyType;
		private System.Windows.Forms.Label lRuleRegex;
		private System.Windows.Forms.TextBox tbRuleRegex;
		private System.Windows.Forms.CheckBox cbRuleOverwrite;
		private System.Windows.Forms.Label lRuleActOn;
		private System.Windows.Forms.CheckBox cbRuleActOnPart;
		private System.Windows.Forms.CheckBox cbRuleActOnAssembly;
		private System.Windows.Forms.CheckBox cbRuleActOnDrawing;
		private System.Windows.Forms.Label lRuleSetIn;
		private System.Windows.Forms.CheckBox cbRuleSetInConfigProperty;
		private System.Windows.Forms.CheckBox cbRuleSetInAllConfigProperties;
		private System.Windows.Forms.CheckBox cbRuleSetInCustomProperty;
		private System.Windows.Forms.Button bAddRule;
		private System.Windows.Forms.Button bDeleteRule;
	}
}
