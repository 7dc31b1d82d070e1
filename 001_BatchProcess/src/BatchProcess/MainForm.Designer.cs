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
        public PreviewImage previewForm;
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
    }
}
