namespace BatchProcess {
    using System.ComponentModel;
    using System.Windows.Forms;

    [global::System.ComponentModel.LicenseProviderAttribute(typeof(Manco.Licensing.LicenseProvider))]
    public partial class MainForm : global::System.Windows.Forms.Form, global::Manco.Licensing.ILicenseKeyProvider {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem selectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem checkAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uncheckAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invertSelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem partsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assembliesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem drawingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem unlicenseSoftwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printerSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem focusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openContainingFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openDrawingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchProcessHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteEntryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkSelectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uncheckSelectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assemblyToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supressAllComponentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resolveAllComponentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAllComponentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideAllComponentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadAssemblyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideAllSketchesAxisPlanesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAllSketchesAxisPlanesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.DataGridView dataGridView1;
        private RibbonStyle.RibbonMenuButton bRun;
        private RibbonStyle.RibbonMenuButton bRefresh;
        private RibbonStyle.RibbonMenuButton bExit;
        private RibbonStyle.RibbonMenuButton rbAddCurrentModel;
        private System.Windows.Forms.CheckBox cbProcessSuppressed;
        private System.Windows.Forms.CheckBox cbProcessProtected;
        private System.Windows.Forms.CheckBox cbProcessSaveDrawingBeforeClose;
        private System.Windows.Forms.CheckBox cbProcessSaveModelBeforeClose;
        private System.Windows.Forms.Label lOptions;
        private System.Windows.Forms.CheckBox cbFunctionsSaveDrawingAs;
        private System.Windows.Forms.CheckBox cbFunctionsSaveModelAs;
        private System.Windows.Forms.CheckBox cbFunctionsPrint;
        private System.Windows.Forms.CheckBox cbFunctionsCustomProperties;
        private System.Windows.Forms.CheckBox cbFunctionsUpdateTemplate;
        private System.Windows.Forms.Label lDrawingSaveFormats;
        private System.Windows.Forms.CheckedListBox cbDrawingSaveFormats;
        private System.Windows.Forms.Label lModelSaveFormats;
        private System.Windows.Forms.CheckedListBox cbModelSaveFormats;
        private RibbonStyle.RibbonMenuButton bPackAndGo;
        private RibbonStyle.RibbonMenuButton bFunctionsPrint;
        private RibbonStyle.RibbonMenuButton bFunctionsCustomProperties;
        private RibbonStyle.RibbonMenuButton bFunctionsUpdateTemplate;
        private RibbonStyle.RibbonMenuButton bFunctionsSaveModelAs;
        private RibbonStyle.RibbonMenuButton bFunctionsSaveDrawingAs;
        private RibbonStyle.RibbonMenuButton bModelListModeOpenDir;
        private RibbonStyle.RibbonMenuButton bModelListModeOpenList;
        private System.Windows.Forms.Label lVersion;
        private System.Windows.Forms.CheckBox cbShowPreviewImage;
        private System.Windows.Forms.ComboBox cbModelListMode;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgSel;
        private System.Windows.Forms.DataGridViewImageColumn dgIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgPath;
        private System.Windows.Forms.DataGridViewImageColumn dgDrw;
        private System.Windows.Forms.ContextMenuStrip modelListMenu;
        private System.Windows.Forms.ContextMenuStrip listMenu;
        private System.Windows.Forms.PictureBox picLogo;

        public Manco.Licensing.License license;
        private int swVersion;
        private SldWorks.SldWorks swApp;
        private SldWorks.ModelDoc2 swModel;
        private string swModelPathName;
        private string[] arrDependencies;
        private object[] arrComponents;
        private ReferenceList referencelist;
        private string saveAsPath;
        private int iErrors;
        private int iWarnings;
        private MainForm.ComponentManipulate dAlterSuppressionComponent;
        private MainForm.ComponentManipulate dAlterVisibilityComponent;
        private MainForm.ComponentManipulate dAlterVisibilitySketchAxisPlane;
        private MainForm.ModelListMode modelListMode;
        private System.Drawing.Point pMouse;
        public bool bCancelBatch;
        private string sRootFilename;
        private ProgressForm progress;
        public PreviewForm previewForm;
        private PrinterSettingsList printerSettings;
        private PrintSettings printSettings;
        private GeneralSettings generalSettings;
        private ProtectedSettings protectedSettings;
        private SaveAsSettings saveAsSettings;
        private TemplateSettings templateSettings;
        private CustomPropertyRulesList customPropertyRules;
        private string[] selectedRules;

        // This is an override to the standard Form Dispose to dispose extra components.
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.checkAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uncheckAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.partsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assembliesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.unlicenseSoftwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printerSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.focusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openContainingFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDrawingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchProcessHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uncheckSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assemblyToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supressAllComponentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resolveAllComponentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllComponentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideAllComponentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadAssemblyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideAllSketchesAxisPlanesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllSketchesAxisPlanesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bRun = new RibbonStyle.RibbonMenuButton();
            this.bRefresh = new RibbonStyle.RibbonMenuButton();
            this.bExit = new RibbonStyle.RibbonMenuButton();
            this.rbAddCurrentModel = new RibbonStyle.RibbonMenuButton();
            this.cbProcessSuppressed = new System.Windows.Forms.CheckBox();
            this.cbProcessProtected = new System.Windows.Forms.CheckBox();
            this.cbProcessSaveDrawingBeforeClose = new System.Windows.Forms.CheckBox();
            this.cbProcessSaveModelBeforeClose = new System.Windows.Forms.CheckBox();
            this.lOptions = new System.Windows.Forms.Label();
            this.cbFunctionsSaveDrawingAs = new System.Windows.Forms.CheckBox();
            this.cbFunctionsSaveModelAs = new System.Windows.Forms.CheckBox();
            this.cbFunctionsPrint = new System.Windows.Forms.CheckBox();
            this.cbFunctionsCustomProperties = new System.Windows.Forms.CheckBox();
            this.cbFunctionsUpdateTemplate = new System.Windows.Forms.CheckBox();
            this.lDrawingSaveFormats = new System.Windows.Forms.Label();
            this.cbDrawingSaveFormats = new System.Windows.Forms.CheckedListBox();
            this.lModelSaveFormats = new System.Windows.Forms.Label();
            this.cbModelSaveFormats = new System.Windows.Forms.CheckedListBox();
            this.bPackAndGo = new RibbonStyle.RibbonMenuButton();
            this.bFunctionsPrint = new RibbonStyle.RibbonMenuButton();
            this.bFunctionsCustomProperties = new RibbonStyle.RibbonMenuButton();
            this.bFunctionsUpdateTemplate = new RibbonStyle.RibbonMenuButton();
            this.bFunctionsSaveModelAs = new RibbonStyle.RibbonMenuButton();
            this.bFunctionsSaveDrawingAs = new RibbonStyle.RibbonMenuButton();
            this.bModelListModeOpenDir = new RibbonStyle.RibbonMenuButton();
            this.bModelListModeOpenList = new RibbonStyle.RibbonMenuButton();
            this.lVersion = new System.Windows.Forms.Label();
            this.cbShowPreviewImage = new System.Windows.Forms.CheckBox();
            this.cbModelListMode = new System.Windows.Forms.ComboBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.modelListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.listMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.modelListMenu.SuspendLayout();
            this.listMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.bRun);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.bRefresh);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.rbAddCurrentModel);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.bModelListModeOpenDir);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.bModelListModeOpenList);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.bPackAndGo);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.bExit);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.cbModelListMode);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.lVersion);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.picLogo);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.bFunctionsSaveModelAs);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.cbFunctionsSaveModelAs);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.bFunctionsSaveDrawingAs);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.cbFunctionsSaveDrawingAs);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.bFunctionsCustomProperties);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.cbFunctionsCustomProperties);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.bFunctionsUpdateTemplate);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.cbFunctionsUpdateTemplate);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.bFunctionsPrint);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.cbFunctionsPrint);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.lOptions);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.cbProcessSuppressed);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.cbProcessProtected);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.cbProcessSaveModelBeforeClose);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.cbProcessSaveDrawingBeforeClose);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.cbShowPreviewImage);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.lModelSaveFormats);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.cbModelSaveFormats);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.lDrawingSaveFormats);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.cbDrawingSaveFormats);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dataGridView1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(744, 497);
            this.toolStripContainer1.ContentPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripContainer1_ContentPanel_MouseDown);
            this.toolStripContainer1.ContentPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolStripContainer1_ContentPanel_MouseMove);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(744, 521);
            this.toolStripContainer1.TabIndex = 0;
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.selectionToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(744, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.bExit_Click);
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            this.fileToolStripMenuItem1.Text = "File";
            this.fileToolStripMenuItem1.Visible = false;
            // 
            // fileToolStripMenuItem2
            // 
            this.fileToolStripMenuItem2.Name = "fileToolStripMenuItem2";
            this.fileToolStripMenuItem2.Text = "File";
            this.fileToolStripMenuItem2.Visible = false;
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Visible = false;
            // 
            // exitToolStripMenuItem2
            // 
            this.exitToolStripMenuItem2.Name = "exitToolStripMenuItem2";
            this.exitToolStripMenuItem2.Text = "Exit";
            this.exitToolStripMenuItem2.Visible = false;
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Text = "Test";
            this.testToolStripMenuItem.Visible = false;
            // 
            // selectionToolStripMenuItem
            // 
            this.selectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkAllToolStripMenuItem,
            this.uncheckAllToolStripMenuItem,
            this.toolStripMenuItem2,
            this.invertSelectionToolStripMenuItem,
            this.toolStripMenuItem3,
            this.partsToolStripMenuItem,
            this.assembliesToolStripMenuItem,
            this.drawingsToolStripMenuItem});
            this.selectionToolStripMenuItem.Name = "selectionToolStripMenuItem";
            this.selectionToolStripMenuItem.Text = "&Selection";
            // 
            // checkAllToolStripMenuItem
            // 
            this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
            this.checkAllToolStripMenuItem.Text = "Check all";
            this.checkAllToolStripMenuItem.Click += new System.EventHandler(this.checkAllToolStripMenuItem_Click);
            // 
            // uncheckAllToolStripMenuItem
            // 
            this.uncheckAllToolStripMenuItem.Name = "uncheckAllToolStripMenuItem";
            this.uncheckAllToolStripMenuItem.Text = "Uncheck all";
            this.uncheckAllToolStripMenuItem.Click += new System.EventHandler(this.uncheckAllToolStripMenuItem_Click);
            // 
            // invertSelectionToolStripMenuItem
            // 
            this.invertSelectionToolStripMenuItem.Name = "invertSelectionToolStripMenuItem";
            this.invertSelectionToolStripMenuItem.Text = "Invert selection";
            this.invertSelectionToolStripMenuItem.Click += new System.EventHandler(this.invertSelectionToolStripMenuItem_Click);
            // 
            // partsToolStripMenuItem
            // 
            this.partsToolStripMenuItem.Name = "partsToolStripMenuItem";
            this.partsToolStripMenuItem.Text = "Check parts";
            this.partsToolStripMenuItem.Click += new System.EventHandler(this.partsToolStripMenuItem_Click);
            // 
            // assembliesToolStripMenuItem
            // 
            this.assembliesToolStripMenuItem.Name = "assembliesToolStripMenuItem";
            this.assembliesToolStripMenuItem.Text = "Check assemblies";
            this.assembliesToolStripMenuItem.Click += new System.EventHandler(this.assembliesToolStripMenuItem_Click);
            // 
            // drawingsToolStripMenuItem
            // 
            this.drawingsToolStripMenuItem.Name = "drawingsToolStripMenuItem";
            this.drawingsToolStripMenuItem.Text = "Check drawings";
            this.drawingsToolStripMenuItem.Click += new System.EventHandler(this.drawingsToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.printerSettingsToolStripMenuItem,
            this.toolStripMenuItem4,
            this.unlicenseSoftwareToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "S&ettings";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Text = "&Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // printerSettingsToolStripMenuItem
            // 
            this.printerSettingsToolStripMenuItem.Name = "printerSettingsToolStripMenuItem";
            this.printerSettingsToolStripMenuItem.Text = "&Printer settings...";
            this.printerSettingsToolStripMenuItem.Click += new System.EventHandler(this.printerSettingsToolStripMenuItem_Click);
            // 
            // unlicenseSoftwareToolStripMenuItem
            // 
            this.unlicenseSoftwareToolStripMenuItem.Name = "unlicenseSoftwareToolStripMenuItem";
            this.unlicenseSoftwareToolStripMenuItem.Text = "&Unlicense software";
            this.unlicenseSoftwareToolStripMenuItem.Click += new System.EventHandler(this.unlicenseSoftwareToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.batchProcessHelpToolStripMenuItem,
            this.toolStripMenuItem1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // batchProcessHelpToolStripMenuItem
            // 
            this.batchProcessHelpToolStripMenuItem.Name = "batchProcessHelpToolStripMenuItem";
            this.batchProcessHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.batchProcessHelpToolStripMenuItem.Text = "BatchProcess &help";
            this.batchProcessHelpToolStripMenuItem.Click += new System.EventHandler(this.batchProcessHelpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // modelListMenu
            // 
            this.modelListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.focusToolStripMenuItem,
            this.openDrawingToolStripMenuItem,
            this.openContainingFolderToolStripMenuItem,
            this.toolStripMenuItem5,
            this.checkSelectedToolStripMenuItem,
            this.uncheckSelectedToolStripMenuItem,
            this.toolStripMenuItem6,
            this.deleteEntryToolStripMenuItem,
            this.toolStripMenuItem7,
            this.saveListToolStripMenuItem,
            this.toolStripMenuItem8,
            this.assemblyToolsToolStripMenuItem});
            this.modelListMenu.Name = "modelListMenu";
            this.modelListMenu.Size = new System.Drawing.Size(190, 204);
            // 
            // focusToolStripMenuItem
            // 
            this.focusToolStripMenuItem.Name = "focusToolStripMenuItem";
            this.focusToolStripMenuItem.Text = "Open model";
            this.focusToolStripMenuItem.Click += new System.EventHandler(this.focusToolStripMenuItem_Click);
            // 
            // openDrawingToolStripMenuItem
            // 
            this.openDrawingToolStripMenuItem.Name = "openDrawingToolStripMenuItem";
            this.openDrawingToolStripMenuItem.Text = "Open drawing";
            this.openDrawingToolStripMenuItem.Click += new System.EventHandler(this.openDrawingToolStripMenuItem_Click);
            // 
            // openContainingFolderToolStripMenuItem
            // 
            this.openContainingFolderToolStripMenuItem.Name = "openContainingFolderToolStripMenuItem";
            this.openContainingFolderToolStripMenuItem.Text = "Open containing folder";
            this.openContainingFolderToolStripMenuItem.Click += new System.EventHandler(this.openContainingFolderToolStripMenuItem_Click);
            // 
            // checkSelectedToolStripMenuItem
            // 
            this.checkSelectedToolStripMenuItem.Name = "checkSelectedToolStripMenuItem";
            this.checkSelectedToolStripMenuItem.Text = "Check selected";
            this.checkSelectedToolStripMenuItem.Click += new System.EventHandler(this.checkSelectedToolStripMenuItem_Click);
            // 
            // uncheckSelectedToolStripMenuItem
            // 
            this.uncheckSelectedToolStripMenuItem.Name = "uncheckSelectedToolStripMenuItem";
            this.uncheckSelectedToolStripMenuItem.Text = "Uncheck selected";
            this.uncheckSelectedToolStripMenuItem.Click += new System.EventHandler(this.uncheckSelectedToolStripMenuItem_Click);
            // 
            // deleteEntryToolStripMenuItem
            // 
            this.deleteEntryToolStripMenuItem.Name = "deleteEntryToolStripMenuItem";
            this.deleteEntryToolStripMenuItem.Text = "Delete entry";
            this.deleteEntryToolStripMenuItem.Click += new System.EventHandler(this.deleteEntryToolStripMenuItem_Click);
            // 
            // saveListToolStripMenuItem
            // 
            this.saveListToolStripMenuItem.Name = "saveListToolStripMenuItem";
            this.saveListToolStripMenuItem.Text = "Save BOM list";
            this.saveListToolStripMenuItem.Click += new System.EventHandler(this.saveListToolStripMenuItem_Click);
            // 
            // assemblyToolsToolStripMenuItem
            // 
            this.assemblyToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.supressAllComponentsToolStripMenuItem,
            this.resolveAllComponentsToolStripMenuItem,
            this.toolStripMenuItem9,
            this.showAllComponentsToolStripMenuItem,
            this.hideAllComponentsToolStripMenuItem,
            this.toolStripMenuItem10,
            this.showAllSketchesAxisPlanesToolStripMenuItem,
            this.hideAllSketchesAxisPlanesToolStripMenuItem,
            this.toolStripMenuItem11,
            this.reloadAssemblyToolStripMenuItem});
            this.assemblyToolsToolStripMenuItem.Name = "assemblyToolsToolStripMenuItem";
            this.assemblyToolsToolStripMenuItem.Text = "Assembly tools";
            // 
            // supressAllComponentsToolStripMenuItem
            // 
            this.supressAllComponentsToolStripMenuItem.Name = "supressAllComponentsToolStripMenuItem";
            this.supressAllComponentsToolStripMenuItem.Text = "Suppress all components";
            this.supressAllComponentsToolStripMenuItem.Click += new System.EventHandler(this.supressAllComponentsToolStripMenuItem_Click);
            // 
            // resolveAllComponentsToolStripMenuItem
            // 
            this.resolveAllComponentsToolStripMenuItem.Name = "resolveAllComponentsToolStripMenuItem";
            this.resolveAllComponentsToolStripMenuItem.Text = "Resolve all components";
            this.resolveAllComponentsToolStripMenuItem.Click += new System.EventHandler(this.resolveAllComponentsToolStripMenuItem_Click);
            // 
            // showAllComponentsToolStripMenuItem
            // 
            this.showAllComponentsToolStripMenuItem.Name = "showAllComponentsToolStripMenuItem";
            this.showAllComponentsToolStripMenuItem.Text = "Show all components";
            this.showAllComponentsToolStripMenuItem.Click += new System.EventHandler(this.showAllComponentsToolStripMenuItem_Click);
            // 
            // hideAllComponentsToolStripMenuItem
            // 
            this.hideAllComponentsToolStripMenuItem.Name = "hideAllComponentsToolStripMenuItem";
            this.hideAllComponentsToolStripMenuItem.Text = "Hide all components";
            this.hideAllComponentsToolStripMenuItem.Click += new System.EventHandler(this.hideAllComponentsToolStripMenuItem_Click);
            // 
            // showAllSketchesAxisPlanesToolStripMenuItem
            // 
            this.showAllSketchesAxisPlanesToolStripMenuItem.Name = "showAllSketchesAxisPlanesToolStripMenuItem";
            this.showAllSketchesAxisPlanesToolStripMenuItem.Text = "Show all sketches, axes and planes";
            this.showAllSketchesAxisPlanesToolStripMenuItem.Click += new System.EventHandler(this.showAllSketchesAxisPlanesToolStripMenuItem_Click);
            // 
            // hideAllSketchesAxisPlanesToolStripMenuItem
            // 
            this.hideAllSketchesAxisPlanesToolStripMenuItem.Name = "hideAllSketchesAxisPlanesToolStripMenuItem";
            this.hideAllSketchesAxisPlanesToolStripMenuItem.Text = "Hide all sketches, axes and planes";
            this.hideAllSketchesAxisPlanesToolStripMenuItem.Click += new System.EventHandler(this.hideAllSketchesAxisPlanesToolStripMenuItem_Click);
            // 
            // reloadAssemblyToolStripMenuItem
            // 
            this.reloadAssemblyToolStripMenuItem.Name = "reloadAssemblyToolStripMenuItem";
            this.reloadAssemblyToolStripMenuItem.Text = "Reload assembly";
            this.reloadAssemblyToolStripMenuItem.Click += new System.EventHandler(this.reloadAssemblyToolStripMenuItem_Click);
            // 
            // listMenu
            // 
            this.listMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.toolStripMenuItem12,
            this.saveToolStripMenuItem});
            this.listMenu.Name = "listMenu";
            this.listMenu.Size = new System.Drawing.Size(120, 54);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Text = "Load list...";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "Save list...";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // bRun
            // 
            this.bRun.Location = new System.Drawing.Point(4, 4);
            this.bRun.Name = "bRun";
            this.bRun.Size = new System.Drawing.Size(66, 62);
            this.bRun.TabIndex = 0;
            this.bRun.Tag = "option";
            this.bRun.Text = "Run";
            this.toolTip1.SetToolTip(this.bRun, "Run the checked functions on the checked files");
            this.bRun.Click += new System.EventHandler(this.bRun_Click);
            // 
            // bRefresh
            // 
            this.bRefresh.Location = new System.Drawing.Point(74, 4);
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(66, 62);
            this.bRefresh.TabIndex = 1;
            this.bRefresh.Text = "Refresh";
            this.toolTip1.SetToolTip(this.bRefresh, "Reload the model list");
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // rbAddCurrentModel
            // 
            this.rbAddCurrentModel.Location = new System.Drawing.Point(144, 4);
            this.rbAddCurrentModel.Name = "rbAddCurrentModel";
            this.rbAddCurrentModel.Size = new System.Drawing.Size(66, 62);
            this.rbAddCurrentModel.TabIndex = 2;
            this.rbAddCurrentModel.Text = "Add current model";
            this.toolTip1.SetToolTip(this.rbAddCurrentModel, "Add the active model to the list");
            this.rbAddCurrentModel.Click += new System.EventHandler(this.rbAddCurrentModel_Click);
            // 
            // bModelListModeOpenDir
            // 
            this.bModelListModeOpenDir.Location = new System.Drawing.Point(214, 4);
            this.bModelListModeOpenDir.Name = "bModelListModeOpenDir";
            this.bModelListModeOpenDir.Size = new System.Drawing.Size(66, 62);
            this.bModelListModeOpenDir.TabIndex = 3;
            this.bModelListModeOpenDir.Text = "Open directory";
            this.toolTip1.SetToolTip(this.bModelListModeOpenDir, "Add the files of a directory to the list");
            this.bModelListModeOpenDir.Click += new System.EventHandler(this.bModelListModeOpenDir_Click);
            // 
            // bModelListModeOpenList
            // 
            this.bModelListModeOpenList.ContextMenuStrip = this.listMenu;
            this.bModelListModeOpenList.Location = new System.Drawing.Point(284, 4);
            this.bModelListModeOpenList.Name = "bModelListModeOpenList";
            this.bModelListModeOpenList.Size = new System.Drawing.Size(66, 62);
            this.bModelListModeOpenList.TabIndex = 4;
            this.bModelListModeOpenList.Text = "Open list";
            this.toolTip1.SetToolTip(this.bModelListModeOpenList, "Load or save a list of files");
            this.bModelListModeOpenList.Click += new System.EventHandler(this.bModelListModeOpenList_Click);
            // 
            // bPackAndGo
            // 
            this.bPackAndGo.Location = new System.Drawing.Point(354, 4);
            this.bPackAndGo.Name = "bPackAndGo";
            this.bPackAndGo.Size = new System.Drawing.Size(66, 62);
            this.bPackAndGo.TabIndex = 5;
            this.bPackAndGo.Tag = "option";
            this.bPackAndGo.Text = "Pack and Go";
            this.toolTip1.SetToolTip(this.bPackAndGo, "Copy the listed files to a new folder");
            this.bPackAndGo.Click += new System.EventHandler(this.bPackAndGo_Click);
            // 
            // bExit
            // 
            this.bExit.Location = new System.Drawing.Point(424, 4);
            this.bExit.Name = "bExit";
            this.bExit.Size = new System.Drawing.Size(66, 62);
            this.bExit.TabIndex = 6;
            this.bExit.Text = "Exit";
            this.bExit.Click += new System.EventHandler(this.bExit_Click);
            // 
            // cbModelListMode
            // 
            this.cbModelListMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModelListMode.Location = new System.Drawing.Point(500, 8);
            this.cbModelListMode.Name = "cbModelListMode";
            this.cbModelListMode.Size = new System.Drawing.Size(110, 21);
            this.cbModelListMode.TabIndex = 7;
            this.toolTip1.SetToolTip(this.cbModelListMode, "Model list mode");
            this.cbModelListMode.SelectedIndexChanged += new System.EventHandler(this.cbModelListMode_SelectedIndexChanged);
            // 
            // lVersion
            // 
            this.lVersion.AutoSize = true;
            this.lVersion.Location = new System.Drawing.Point(500, 40);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(0, 13);
            this.lVersion.TabIndex = 8;
            // 
            // picLogo
            // 
            this.picLogo.Image = new System.Drawing.Bitmap(120, 40);
            this.picLogo.Location = new System.Drawing.Point(620, 6);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(120, 40);
            this.picLogo.TabIndex = 9;
            this.picLogo.TabStop = false;
            // 
            // bFunctionsSaveModelAs
            // 
            this.bFunctionsSaveModelAs.Location = new System.Drawing.Point(4, 72);
            this.bFunctionsSaveModelAs.Name = "bFunctionsSaveModelAs";
            this.bFunctionsSaveModelAs.Size = new System.Drawing.Size(180, 26);
            this.bFunctionsSaveModelAs.TabIndex = 10;
            this.bFunctionsSaveModelAs.Tag = "option";
            this.bFunctionsSaveModelAs.Text = "Save model as";
            this.bFunctionsSaveModelAs.Click += new System.EventHandler(this.bFunctions_Click);
            // 
            // cbFunctionsSaveModelAs
            // 
            this.cbFunctionsSaveModelAs.Location = new System.Drawing.Point(192, 75);
            this.cbFunctionsSaveModelAs.Name = "cbFunctionsSaveModelAs";
            this.cbFunctionsSaveModelAs.Size = new System.Drawing.Size(20, 20);
            this.cbFunctionsSaveModelAs.TabIndex = 11;
            this.cbFunctionsSaveModelAs.Tag = "option";
            this.cbFunctionsSaveModelAs.CheckedChanged += new System.EventHandler(this.cbFunctionsSaveModelAs_CheckedChanged);
            // 
            // bFunctionsSaveDrawingAs
            // 
            this.bFunctionsSaveDrawingAs.Location = new System.Drawing.Point(4, 102);
            this.bFunctionsSaveDrawingAs.Name = "bFunctionsSaveDrawingAs";
            this.bFunctionsSaveDrawingAs.Size = new System.Drawing.Size(180, 26);
            this.bFunctionsSaveDrawingAs.TabIndex = 12;
            this.bFunctionsSaveDrawingAs.Tag = "option";
            this.bFunctionsSaveDrawingAs.Text = "Save drawing as";
            this.bFunctionsSaveDrawingAs.Click += new System.EventHandler(this.bFunctions_Click);
            // 
            // cbFunctionsSaveDrawingAs
            // 
            this.cbFunctionsSaveDrawingAs.Location = new System.Drawing.Point(192, 105);
            this.cbFunctionsSaveDrawingAs.Name = "cbFunctionsSaveDrawingAs";
            this.cbFunctionsSaveDrawingAs.Size = new System.Drawing.Size(20, 20);
            this.cbFunctionsSaveDrawingAs.TabIndex = 13;
            this.cbFunctionsSaveDrawingAs.Tag = "option";
            this.cbFunctionsSaveDrawingAs.CheckedChanged += new System.EventHandler(this.cbFunctionsSaveDrawingAs_CheckedChanged);
            // 
            // bFunctionsCustomProperties
            // 
            this.bFunctionsCustomProperties.Location = new System.Drawing.Point(4, 132);
            this.bFunctionsCustomProperties.Name = "bFunctionsCustomProperties";
            this.bFunctionsCustomProperties.Size = new System.Drawing.Size(180, 26);
            this.bFunctionsCustomProperties.TabIndex = 14;
            this.bFunctionsCustomProperties.Tag = "option";
            this.bFunctionsCustomProperties.Text = "Custom properties";
            this.bFunctionsCustomProperties.Click += new System.EventHandler(this.bFunctions_Click);
            // 
            // cbFunctionsCustomProperties
            // 
            this.cbFunctionsCustomProperties.Location = new System.Drawing.Point(192, 135);
            this.cbFunctionsCustomProperties.Name = "cbFunctionsCustomProperties";
            this.cbFunctionsCustomProperties.Size = new System.Drawing.Size(20, 20);
            this.cbFunctionsCustomProperties.TabIndex = 15;
            this.cbFunctionsCustomProperties.Tag = "option";
            this.cbFunctionsCustomProperties.CheckedChanged += new System.EventHandler(this.cbFunctionsCustomProperties_CheckedChanged);
            // 
            // bFunctionsUpdateTemplate
            // 
            this.bFunctionsUpdateTemplate.Location = new System.Drawing.Point(4, 162);
            this.bFunctionsUpdateTemplate.Name = "bFunctionsUpdateTemplate";
            this.bFunctionsUpdateTemplate.Size = new System.Drawing.Size(180, 26);
            this.bFunctionsUpdateTemplate.TabIndex = 16;
            this.bFunctionsUpdateTemplate.Tag = "option";
            this.bFunctionsUpdateTemplate.Text = "Update drawing template";
            this.bFunctionsUpdateTemplate.Click += new System.EventHandler(this.bFunctions_Click);
            // 
            // cbFunctionsUpdateTemplate
            // 
            this.cbFunctionsUpdateTemplate.Location = new System.Drawing.Point(192, 165);
            this.cbFunctionsUpdateTemplate.Name = "cbFunctionsUpdateTemplate";
            this.cbFunctionsUpdateTemplate.Size = new System.Drawing.Size(20, 20);
            this.cbFunctionsUpdateTemplate.TabIndex = 17;
            this.cbFunctionsUpdateTemplate.Tag = "option";
            this.cbFunctionsUpdateTemplate.CheckedChanged += new System.EventHandler(this.cbFunctionsUpdateTemplate_CheckChanged);
            // 
            // bFunctionsPrint
            // 
            this.bFunctionsPrint.Location = new System.Drawing.Point(4, 192);
            this.bFunctionsPrint.Name = "bFunctionsPrint";
            this.bFunctionsPrint.Size = new System.Drawing.Size(180, 26);
            this.bFunctionsPrint.TabIndex = 18;
            this.bFunctionsPrint.Tag = "option";
            this.bFunctionsPrint.Text = "Print drawings";
            this.bFunctionsPrint.Click += new System.EventHandler(this.bFunctions_Click);
            // 
            // cbFunctionsPrint
            // 
            this.cbFunctionsPrint.Location = new System.Drawing.Point(192, 195);
            this.cbFunctionsPrint.Name = "cbFunctionsPrint";
            this.cbFunctionsPrint.Size = new System.Drawing.Size(20, 20);
            this.cbFunctionsPrint.TabIndex = 19;
            this.cbFunctionsPrint.Tag = "option";
            // 
            // lOptions
            // 
            this.lOptions.AutoSize = true;
            this.lOptions.Location = new System.Drawing.Point(4, 226);
            this.lOptions.Name = "lOptions";
            this.lOptions.Size = new System.Drawing.Size(43, 13);
            this.lOptions.TabIndex = 20;
            this.lOptions.Text = "Options";
            // 
            // cbProcessSuppressed
            // 
            this.cbProcessSuppressed.Checked = true;
            this.cbProcessSuppressed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbProcessSuppressed.Location = new System.Drawing.Point(8, 244);
            this.cbProcessSuppressed.Name = "cbProcessSuppressed";
            this.cbProcessSuppressed.Size = new System.Drawing.Size(210, 20);
            this.cbProcessSuppressed.TabIndex = 21;
            this.cbProcessSuppressed.Tag = "option";
            this.cbProcessSuppressed.Text = "Process suppressed files";
            this.cbProcessSuppressed.CheckedChanged += new System.EventHandler(this.cbProcessSuppressed_CheckedChanged);
            // 
            // cbProcessProtected
            // 
            this.cbProcessProtected.Location = new System.Drawing.Point(8, 266);
            this.cbProcessProtected.Name = "cbProcessProtected";
            this.cbProcessProtected.Size = new System.Drawing.Size(210, 20);
            this.cbProcessProtected.TabIndex = 22;
            this.cbProcessProtected.Tag = "option";
            this.cbProcessProtected.Text = "Process protected files";
            this.cbProcessProtected.CheckedChanged += new System.EventHandler(this.cbProcessProtected_CheckedChanged);
            // 
            // cbProcessSaveModelBeforeClose
            // 
            this.cbProcessSaveModelBeforeClose.Location = new System.Drawing.Point(8, 288);
            this.cbProcessSaveModelBeforeClose.Name = "cbProcessSaveModelBeforeClose";
            this.cbProcessSaveModelBeforeClose.Size = new System.Drawing.Size(210, 20);
            this.cbProcessSaveModelBeforeClose.TabIndex = 23;
            this.cbProcessSaveModelBeforeClose.Tag = "option";
            this.cbProcessSaveModelBeforeClose.Text = "Save models before closing";
            // 
            // cbProcessSaveDrawingBeforeClose
            // 
            this.cbProcessSaveDrawingBeforeClose.Location = new System.Drawing.Point(8, 310);
            this.cbProcessSaveDrawingBeforeClose.Name = "cbProcessSaveDrawingBeforeClose";
            this.cbProcessSaveDrawingBeforeClose.Size = new System.Drawing.Size(210, 20);
            this.cbProcessSaveDrawingBeforeClose.TabIndex = 24;
            this.cbProcessSaveDrawingBeforeClose.Tag = "option";
            this.cbProcessSaveDrawingBeforeClose.Text = "Save drawings before closing";
            this.cbProcessSaveDrawingBeforeClose.CheckedChanged += new System.EventHandler(this.cbProcessSaveBeforeClose_CheckedChanged);
            // 
            // cbShowPreviewImage
            // 
            this.cbShowPreviewImage.Location = new System.Drawing.Point(8, 332);
            this.cbShowPreviewImage.Name = "cbShowPreviewImage";
            this.cbShowPreviewImage.Size = new System.Drawing.Size(210, 20);
            this.cbShowPreviewImage.TabIndex = 25;
            this.cbShowPreviewImage.Tag = "option";
            this.cbShowPreviewImage.Text = "Show preview image";
            this.cbShowPreviewImage.CheckedChanged += new System.EventHandler(this.cbShowPreviewImage_CheckedChanged);
            // 
            // lModelSaveFormats
            // 
            this.lModelSaveFormats.AutoSize = true;
            this.lModelSaveFormats.Location = new System.Drawing.Point(4, 360);
            this.lModelSaveFormats.Name = "lModelSaveFormats";
            this.lModelSaveFormats.Size = new System.Drawing.Size(75, 13);
            this.lModelSaveFormats.TabIndex = 26;
            this.lModelSaveFormats.Text = "Model formats";
            this.lModelSaveFormats.Visible = false;
            // 
            // cbModelSaveFormats
            // 
            this.cbModelSaveFormats.CheckOnClick = true;
            this.cbModelSaveFormats.Items.AddRange(System.Enum.GetNames(typeof(MainForm.ModelSaveFormat)));
            this.cbModelSaveFormats.Location = new System.Drawing.Point(4, 376);
            this.cbModelSaveFormats.Name = "cbModelSaveFormats";
            this.cbModelSaveFormats.Size = new System.Drawing.Size(105, 116);
            this.cbModelSaveFormats.TabIndex = 27;
            this.cbModelSaveFormats.Visible = false;
            // 
            // lDrawingSaveFormats
            // 
            this.lDrawingSaveFormats.AutoSize = true;
            this.lDrawingSaveFormats.Location = new System.Drawing.Point(115, 360);
            this.lDrawingSaveFormats.Name = "lDrawingSaveFormats";
            this.lDrawingSaveFormats.Size = new System.Drawing.Size(84, 13);
            this.lDrawingSaveFormats.TabIndex = 28;
            this.lDrawingSaveFormats.Text = "Drawing formats";
            this.lDrawingSaveFormats.Visible = false;
            // 
            // cbDrawingSaveFormats
            // 
            this.cbDrawingSaveFormats.CheckOnClick = true;
            this.cbDrawingSaveFormats.Items.AddRange(System.Enum.GetNames(typeof(MainForm.DrawingSaveFormat)));
            this.cbDrawingSaveFormats.Location = new System.Drawing.Point(115, 376);
            this.cbDrawingSaveFormats.Name = "cbDrawingSaveFormats";
            this.cbDrawingSaveFormats.Size = new System.Drawing.Size(105, 116);
            this.cbDrawingSaveFormats.TabIndex = 29;
            this.cbDrawingSaveFormats.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.modelListMenu;
            this.dataGridView1.Location = new System.Drawing.Point(226, 72);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(514, 421);
            this.dataGridView1.TabIndex = 30;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 521);
            this.Controls.Add(this.toolStripContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BatchProcess";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.modelListMenu.ResumeLayout(false);
            this.listMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
