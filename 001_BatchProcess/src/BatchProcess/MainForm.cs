/*
 * Drives the BatchProcess window. It attaches to SolidWorks over COM, fills a ReferenceList from
 * either the active model and its dependencies or from files, folders and saved lists the user
 * picks, and mirrors that list into dataGridView1. Settings come from the registry through
 * Functions and are reloaded whenever the options or printer dialogs close. The grid check boxes
 * are the user's working copy: handlers call SynchroniseGrid to copy them into the items before
 * reading selections, then call Sync to redraw. Controls tagged "option" are enabled only while
 * the list has items.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using BatchProcess;
using Manco.Licensing;
using Microsoft.Win32;
using System.Reflection;
using ModelDoc2 = SldWorks.ModelDoc2;

namespace BatchProcess
{
    public partial class MainForm : Form, ILicenseKeyProvider
    {
        /// <summary>
        /// The help file is expected in the same folder as the executable. F1 help and the Help
        /// menu both open it.
        /// </summary>
        public string CHelpPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\BatchProcess.chm";

        #region License Stuff
        //===================================================
        public string LicenseParameters
        {
            get
            {
                return "<LICENSE_PARAMETERS>";
            }
        }

        public string LicenseKey
        {
            get {
                return "<LICENSE_KEY>";
            }
        }
        public string LicenseFileName { get { return "license.lic"; } }
        /// <summary>
        /// Forwards to the license object. The getter returns null and the setter does nothing
        /// while license is null.
        /// </summary>
        public System.Web.HttpServerUtility HttpServer { get { return license != null ? license.HttpServer : null; } 
            set { if (license != null) license.HttpServer = value ; }
        }
        public bool BypassExpirationCheck { get { return true; } }
        public bool UseMachineKeyStore { get { return false; } }
        public bool EmbeddedOnly { get { return false; } }
        public bool BypassSignatureForEmbedded { get { return false; } }
        public int ServiceIndex { get { return 1; } }
        public int ProtectedStorage { get { return 2; } }
        public System.Reflection.Assembly EmbeddedLicenseAssembly { get { return null; } }
        public bool UseMachineProtectedStorage { get { return false; } }
        //===================================================
        #endregion

        #region Variable Declaration
        public Hashtable DrawingHash { get; set; }

        /// <summary>
        /// LoadDirectoryFiles makes one pass per entry, so within each folder assemblies are listed
        /// first, then parts, then drawings.
        /// </summary>
        private string[] searchExts = { ".sldasm", ".sldprt", ".slddrw" };
        private bool bProcessProtectedUserClick = true;
        /// <summary>
        /// GetTempPath ends with a separator, so this names BatchProcessPreview directly inside the
        /// user's temp folder.
        /// </summary>
        private string tempImagePath = Path.GetTempPath() + "BatchProcessPreview";

        /// <summary>
        /// References: the active model and its dependencies; Manual: files added one by one.
        /// </summary>
        public enum ModelListMode { References, Manual }
        public enum ModelSaveFormat { ACIS, Catia, eDrawing, FormTool, HOOPS, IGES, Illustrator, JPEG, Parasolid, ParasolidBinary, PDF, Photoshop, ProE, STEP, STL, Template, ThreeDXML, Tif, Universal3D, VDAFS, VRML, XAML }
        public enum DrawingSaveFormat { DetachedDrawing, DWG, DXF, eDrawing, Illustrator, JPEG, PDF, Photoshop, Tif }
        /// <summary>
        /// Signature of the per-component actions that TraverseAssembly applies. The menu handlers
        /// pass true for suppress and show, and false for resolve and hide.
        /// </summary>
        public delegate void ComponentManipulate(SldWorks.Component2 component, bool state);
        private delegate void dSelectRow(int i);
        #endregion

        #region Initialization
        public MainForm()
        {
            Functions.Log("Form created");
            InitializeComponent();

            // ToolStripManager.Renderer is process-wide, so this styles every tool strip in the
            // application, not only this form's.
            System.Windows.Forms.ToolStripManager.Renderer = new Office2007Renderer.Office2007Renderer();
        }
        
        void MainForm_Load(object sender, EventArgs e)
		{
            Functions.Log("Initializing form...");
            // These delegates are created once and handed to TraverseAssembly by the assembly menu
            // handlers.
            dAlterSuppressionComponent = AlterSuppressionComponent;
            dAlterVisibilityComponent = AlterVisibilityComponent;
            dAlterVisibilitySketchAxisPlane = AlterVisibilitySketchAxisPlane;

            // The list reports its size through UpdateModelListStatus, which sets the window
            // title. It calls ToggleButtons with no arguments when Sync finds the list empty.
            referencelist = new ReferenceList(UpdateModelListStatus, ToggleButtons);

            // The columns are built once and reinserted into the grid on every
            // LoadModelDependencies. Their Name values are the keys used to read cells, for
            // example "Selected" in SynchroniseGrid.
            dgSel = new DataGridViewCheckBoxColumn();
            dgSel.HeaderText = dgSel.Name = "Selected";
            dgSel.FlatStyle = FlatStyle.Flat;
            dgSel.Width = 25;
            dgIcon = new DataGridViewImageColumn();
            dgIcon.HeaderText = dgIcon.Name = "Icon";
            dgIcon.Width = 25;
            dgIcon.ReadOnly = true;
            dgName = new DataGridViewTextBoxColumn();
            dgName.HeaderText = dgName.Name = "Name";
            dgName.Width = 150;
            dgName.ReadOnly = true;
            dgPath = new DataGridViewTextBoxColumn();
            dgPath.HeaderText = dgPath.Name = "Path";
            dgPath.Width = 350;
            dgPath.ReadOnly = true;
            dgDrw = new DataGridViewImageColumn();
            dgDrw.HeaderText = dgDrw.Name = "DrawingIcon";
            dgDrw.Width = 25;
            dgDrw.ReadOnly = true;
            
            helpProvider1.HelpNamespace = CHelpPath;
            helpProvider1.SetHelpNavigator(this, HelpNavigator.TableOfContents);
            // Options must be loaded before the list is first filled, because filling reads
            // protectedSettings and generalSettings.
            LoadOptions();
            Functions.Log("Loaded options");
            
            // Bitmap adjustment - since no transparent background for bitmaps, replace with transparent image
            Bitmap SWlogo = new Bitmap(picLogo.Image);
            SWlogo.MakeTransparent(Color.White);
            picLogo.Image = SWlogo;

            Functions.Log("Checking evaluation license...");
            if (license.IsEvaluation)
            {
                unlicenseSoftwareToolStripMenuItem.Enabled = false;
            }
            Functions.Log("License evaluation check: " + license.IsEvaluation);
            // The rest of startup waits until the message loop first goes idle, which is after the
            // form has been shown.
            Application.Idle += MainForm_OnLoaded;
        }

        void MainForm_OnLoaded(object sender, EventArgs e)
        {
            // Unhooked first: a message shown while the list loads runs its own loop, which raises Idle again.
            Application.Idle -= MainForm_OnLoaded;
            // Binding selects the first name, References. The SelectedIndexChanged handler then
            // sets the mode and fills the list.
            cbModelListMode.DataSource = Enum.GetNames(typeof(ModelListMode));
            SplashScreen.Fadeout();
            Functions.Log("Initialization complete");
        }

        void toolStripContainer1_ContentPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Records where the drag began, in panel coordinates. MouseMove shifts the window
                // by the offset from this point.
                pMouse = e.Location;
            }
        }
        
        void toolStripContainer1_ContentPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (MouseButtons.Left != e.Button)
            {
                return;
            }
            // Example: press at (10,10) and move to (15,12), and the window moves 5 right and 2
            // down. The pointer then sits at the same panel point again, so pMouse needs no
            // update.
            this.Location = new Point(this.Location.X + e.X - pMouse.X,
                                      this.Location.Y + e.Y - pMouse.Y);
            this.UpdateBounds();
            this.MovePreviewForm();
        }
        #endregion
        
        #region Global Changes Tab

		/// <summary>
		/// Re-reads every settings object. It runs at load and after each options dialog, so later
		/// steps see the saved values.
		/// </summary>
		private void LoadOptions()
		{
			generalSettings = Functions.LoadGeneralRegistry();
			protectedSettings = Functions.LoadProtectedRegistry();
			printSettings = Functions.LoadPrintRegistry();
			printerSettings = Functions.LoadPrinterRegistry();
			saveAsSettings = Functions.LoadSaveAsRegistry();
			templateSettings = Functions.LoadTemplateRegistry();
			customPropertyRules = Functions.LoadCustomPropertyRules();
		}

		/// <summary>
		/// Rebuilds the list and the grid from SolidWorks. defaults is passed to ToggleButtons to
		/// reset the function check boxes. Any exception is logged and swallowed, and the grid
		/// stays as far as it got.
		/// </summary>
		private void LoadModelDependencies(bool defaults)
		{
			try
			{
				// In case SolidWorks was closed between automatic model dependency
				// refreshes, catch the resulting errors
				TryHookSolidWorks();
				// ActiveDoc is null when SolidWorks has no open document, and FillReferenceList
				// then lists nothing.
				swModel = (ModelDoc2)swApp.ActiveDoc;
				if (swModel != null)
				{
					swModelPathName = swModel.GetPathName();
				}
				// GetPathName returns an empty string for a model that has never been saved.
				if ((swModelPathName == "") && (modelListMode == ModelListMode.References))
				{
					// Unsaved file case only affects reference mode
					SplashScreen.Fadeout();
					MessageBox.Show(
						"BatchProcess cannot work with unsaved models. Please save first",
						"Unsaved Model",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
					referencelist.Clear();
				}
				else
				{
					FillReferenceList(true);
				}

				dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
				// Setting ColumnCount to 0 drops all columns. The prebuilt ones are then inserted
				// in the fixed order that AddItemToGrid fills.
				dataGridView1.ColumnCount = 0;
				dataGridView1.Columns.Insert(
					0,
					dgSel);
				dataGridView1.Columns.Insert(
					1,
					dgIcon);
				dataGridView1.Columns.Insert(
					2,
					dgName);
				dataGridView1.Columns.Insert(
					3,
					dgPath);
				dataGridView1.Columns.Insert(
					4,
					dgDrw);
				
				// When LimitModelListFiles is set, only the first ModelListFilesLimit items get
				// rows. The remaining items stay in the list.
				referencelist.Sync(
					dataGridView1,
					generalSettings.LimitModelListFiles,
					generalSettings.ModelListFilesLimit
				);

				ToggleButtons(defaults);
			}
			catch (Exception err)
			{
				Functions.Log(
					"Exception during LoadModelDependencies" +
					Environment.NewLine + Environment.NewLine +
					"Source: " + err.Source + Environment.NewLine +
					"Message: " + err.Message + Environment.NewLine
				);
			}
		}

		/// <summary>
		/// In References mode, lists the active model and every document it depends on.
		/// </summary>
		private void FillReferenceList(bool clear)
		{
			// In Manual mode the user-built list is left untouched.
			if (modelListMode != ModelListMode.References)
				return;
			// With clear false, new paths merge into the current list, and Add skips any already
			// present.
			if (clear)
				referencelist.Clear();
			if (swModel == null)
				return;
			referencelist.Add(swModelPathName, GeneratePreviewImage(swModelPathName), protectedSettings);
			// Name and path pairs: every second entry is a path.
			arrDependencies = (string[])swApp.GetDocumentDependencies2(swModelPathName, true, true, false);
			// Example: {"a", "C:\m\a.sldprt", "b", "C:\m\b.sldprt"} adds the entries at indexes 1
			// and 3.
			for (int i = 1; arrDependencies != null && i < arrDependencies.Length; i += 2)
				referencelist.Add(arrDependencies[i], GeneratePreviewImage(arrDependencies[i]), protectedSettings);
			if (Functions.GetExtension(swModelPathName) == Functions.SWExtensions.Assembly)
			{
				// GetComponents(false) returns components at every level, not only top-level ones.
				arrComponents = (object[])((SldWorks.AssemblyDoc)swModel).GetComponents(false);
				foreach (SldWorks.Component2 component in arrComponents)
				{
					ReferenceListItem item = FindReferenceItem(component.GetPathName());
					// Components whose path is not listed are skipped. A single suppressed
					// instance marks the file, even if other instances of it are active.
					if (item != null && component.IsSuppressed())
						item.Suppressed = true;
				}
			}
			// This runs after all adds, so protected items end up unchecked unless the protected
			// check box is on.
			referencelist.RefreshProtectedStatus(protectedSettings, cbProcessProtected.Checked);
		}

		/// <summary>
		/// Probes the COM connection by reading ActiveDoc. Only if that throws does it attach to a
		/// running instance, and only if none is running does it start a new one. The finally block
		/// updates the version label in every case.
		/// </summary>
		private void TryHookSolidWorks()
		{
			try
			{
				try
				{
					ModelDoc2 mdl = (ModelDoc2)swApp.ActiveDoc;
				}
				catch
				{
					try
					{
						swApp = (SldWorks.SldWorks)Marshal.GetActiveObject("SldWorks.Application");
					}
					catch
					{
						swVersion = 0;
						swApp = new SldWorks.SldWorks();
					}
					// The first two characters of the revision string pick the year: "15" maps to
					// 2007 and "16" to 2008. Any other value leaves swVersion as it was.
					string revisionNumber = swApp.RevisionNumber().Substring(0, 2);
					if (revisionNumber == "15")
					{
						swVersion = 2007;
					}
					else if (revisionNumber == "16")
					{
						swVersion = 2008;
					}
				}
			}
			finally
			{
				if (swVersion == 0)
					lVersion.Text = "Unknown version";
				else
					lVersion.Text = "SolidWorks " + swVersion;
			}
		}

		/// <summary>
		/// Asks for a folder, optionally recurses into it, and passes every matching file to
		/// AddFilesToList. A null folder path ends the method before anything changes.
		/// </summary>
		private void LoadDirectoryFiles(bool resync)
		{
			string folderPath = Functions.GetFolderPath(false);
			if (folderPath == null)
				return;
			bool yesExploreSubfolders =
				MessageBox.Show(
					"Search sub-directories?",
					"Directory Search",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question
				) == DialogResult.Yes;
			// stop and list are passed by ref through every helper, so one flag can end the whole
			// walk and all helpers fill one list.
			bool stop = false;
			List<string> list = new List<string>();
			if (!yesExploreSubfolders)
			{
				this.ProcessFolder(
					folderPath,
					ref stop,
					ref list
				);
			}
			else
			{
				this.ProcessFolders(
					folderPath,
					ref stop,
					ref list
				);
			}
            AddFilesToList(list.ToArray(),resync);
		}

		/// <summary>
		/// Depth first: a folder's own files come before those of its subfolders. A subfolder that
		/// throws is skipped together with its subtree. An error listing xFolder itself goes to the
		/// caller.
		/// </summary>
		private void ProcessFolders(string xFolder, ref bool stop, ref List<string> list)
		{
			if (stop)
			{
				return;
			}
			ProcessFolder(
				xFolder,
				ref stop,
				ref list
			);
			foreach (string folder in System.IO.Directory.GetDirectories(xFolder))
			{
				try
				{
					ProcessFolders(
						folder,
						ref stop,
						ref list
					);
				}
				catch
				{}
			}
		}
	
		/// <summary>
		/// Any error, such as denied access, drops this folder's remaining files without notice.
		/// </summary>
		private void ProcessFolder(string xFolder, ref bool stop, ref List<string> list)
		{
			if (stop)
			{
				return;
			}
			try
			{
				foreach (string ext in searchExts)
				{
					// The extension is matched ignoring case, as on Windows.
					foreach (string file in Array.FindAll(System.IO.Directory.GetFiles(xFolder), f => string.Compare(System.IO.Path.GetExtension(f), ext, true) == 0))
					{
						// Example: for ext ".sldprt", A.SLDPRT matches, but a.sldprt.bak does not,
						// because GetExtension returns ".bak".
						ProcessFile(file, ref stop, ref list);
						if (stop)
							break;
					}
				}
			}
			catch
			{ }
		}
	
		/// <summary>
		/// This is the only place paths enter the list. The stop check lets a caller end the walk
		/// partway through a folder.
		/// </summary>
		private void ProcessFile(string xFile, ref bool stop, ref List<string> list)
		{
			if (stop)
				return;
			list.Add(xFile);
		}

        /// <summary>
        /// Writes one full path per line in UTF-8 and overwrites any existing file. Any error
        /// reaches the catch and shows the failure message.
        /// </summary>
        private void SaveListToFile()
        {
            try
            {
                string path = Functions.GetFileSaveLocation("BatchProcess List (*.bpl)|*.bpl");
                System.IO.TextWriter tw = new System.IO.StreamWriter(path, false, System.Text.Encoding.UTF8);
                tw.Write(referencelist.ToString());
                tw.Close();
            }
            catch
            {
                MessageBox.Show("Failed to save list.",
                                "Error Saving",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        private string[] LoadListFromFile()
        {
            try
            {
                string path = Functions.GetFileLoadLocation("BatchProcess List (*.bpl)|*.bpl");
                if (path == null)
                {
                    return null;
                }
                System.IO.TextReader tr = new System.IO.StreamReader(path, System.Text.Encoding.UTF8);
                // Splitting on NewLine with empty entries removed drops blank lines, including the
                // one after the last path that ReferenceList.ToString writes.
                string[] lines = tr.ReadToEnd().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                tr.Close();
                return lines;
            }
            catch
            {
                MessageBox.Show("Failed to load list.",
                                "Error Loading",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Always switches to Manual mode first. If the list already has items, No clears it and
        /// Yes appends, and ReferenceList.Add drops duplicates. With resync false the grid is not
        /// redrawn here.
        /// </summary>
        private void AddFilesToList(string[] list, bool resync)
        {
            ChangeToManualMode();
            bool yes = true;
            if (referencelist.List.Count > 0)
            {
                yes = MessageBox.Show(
                  "Append to current list?",
                  "Append",
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question
                 ) == DialogResult.Yes;
            }
            if (!yes)
            {
                referencelist.Clear();
            }
            foreach (string s in list)
            {
                referencelist.Add(s, GeneratePreviewImage(s), protectedSettings);
            }
            if (resync)
            {
                referencelist.Sync(
  			      dataGridView1,
				  generalSettings.LimitModelListFiles,
		    	  generalSettings.ModelListFilesLimit
			    );
            }
            // The no-argument form updates enabled states only and leaves the function check boxes
            // as the user set them.
            ToggleButtons();
        }

        private void bExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bFunctions_Click(object sender, EventArgs e)
        {
            // The checkbox is always placed on the tab order right after the button
            CheckBox cb = (CheckBox)this.GetNextControl((Control)sender, true);
            cb.Checked = !cb.Checked;
        }

        /// <summary>
        /// Updating templates forces saving drawings before close. If template override is on, the
        /// user can jump straight to options tab 4.
        /// </summary>
        private void cbFunctionsUpdateTemplate_CheckChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                cbProcessSaveDrawingBeforeClose.Checked = true;
                if (templateSettings.OverrideTemplate)
                {
                    if (MessageBox.Show("The Override Templates option is set. Do you wish to alter this setting?",
                        "Warning",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        ShowOptions(4);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the pair consistent the other way: clearing save-drawing also clears
        /// update-template.
        /// </summary>
        private void cbProcessSaveBeforeClose_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbProcessSaveDrawingBeforeClose.Checked)
            {
                cbFunctionsUpdateTemplate.Checked = false;
            }
        }

        /// <summary>
        /// Checking it also checks both save-before-close boxes. Unchecking it leaves them as they
        /// are.
        /// </summary>
        private void cbFunctionsCustomProperties_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                cbProcessSaveModelBeforeClose.Checked = true;
                cbProcessSaveDrawingBeforeClose.Checked = true;
            }
        }

        private void cbShowPreviewImage_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePreviewForm();
        }

        private void cbFunctionsSaveModelAs_CheckedChanged(object sender, EventArgs e)
        {
            lModelSaveFormats.Visible = cbModelSaveFormats.Visible = cbFunctionsSaveModelAs.Checked;
        }

        private void cbFunctionsSaveDrawingAs_CheckedChanged(object sender, EventArgs e)
        {
            lDrawingSaveFormats.Visible = cbDrawingSaveFormats.Visible = cbFunctionsSaveDrawingAs.Checked;
        }

        private void bRun_Click(object sender, EventArgs e)
        {
            StartBatchProcess();
        }

        private void bRefresh_Click(object sender, EventArgs e)
        {
            LoadModelDependencies(true);
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // Only sets bCancelBatch; this handler stops nothing itself.
            bCancelBatch = true;
        }

        private void cbModelListMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A mode change rebuilds the list from scratch and resets the function check boxes to
            // their defaults.
            SetModelListMode();
            LoadModelDependencies(true);
        }

        private void bModelListModeOpenDir_Click(object sender, EventArgs e)
        {
            LoadDirectoryFiles(true);
        }

        private void bModelListModeOpenList_Click(object sender, EventArgs e)
        {
            bModelListModeOpenList.ContextMenuStrip.Show(Control.MousePosition);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (previewForm != null)
            {
                // With closeme set, the preview window closes with the main form instead of only
                // hiding.
                previewForm.closeme = true;
            }
        }

        private void focusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                ReferenceListItem item = FindReferenceItem(row);
                // Path keeps its trailing separator, so Path + Name is the full file path.
                ActivateFile(item.Path + item.Name,false);
            }
        }

        private void openDrawingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                ReferenceListItem item = FindReferenceItem(row);
                ActivateFile(item.Path + item.Name,true);
            }
        }

        private void openContainingFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("You must select an item from the list first");
                return;
            }
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                ReferenceListItem item = FindReferenceItem(row);
                Functions.OpenWithShell(System.IO.Path.GetDirectoryName(item.Path + item.Name));
            }
        }

        private void saveListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes next to the active model without asking for a location. For example,
                // C:\m\top.sldasm gives C:\m\top - BOM.txt.
                string listfile = System.IO.Path.GetDirectoryName(swModelPathName) + "\\"
                          + System.IO.Path.GetFileNameWithoutExtension(swModelPathName) + " - BOM.txt";
                StreamWriter file = new System.IO.StreamWriter(listfile);
                file.Write(referencelist.ToString());
                file.Close();
                if (MessageBox.Show("Open file now?", "Open List", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Functions.OpenWithShell(listfile);
                }
            }
            catch
            {
                MessageBox.Show("Error saving list", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox aboutBox = new AboutBox();
            // These must be set before ShowDialog, because the about box reads them in its Load
            // handler.
            aboutBox.UnlockCode = license.UnlockKey;
            aboutBox.ActivationCode = license.ActivationKey;
            aboutBox.FileVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            aboutBox.ShowDialog();
        }

        private void unlicenseSoftwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you wish to unlicense your product?", "Unlicense", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                license.ClearUnlockKeys();
                MessageBox.Show("License Information released. Program will now exit.", "License Release", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        private void printerSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptionsPrinterSettings frm = new OptionsPrinterSettings();
            frm.ShowDialog();
            // Printer settings are reloaded after the dialog closes, whatever its result.
            printerSettings = Functions.LoadPrinterRegistry();
            frm.Dispose();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOptions(0);
        }

        private void checkAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ReferenceListItem item in referencelist.List)
            {
                item.Selected = true;
            }
            // Passing limit false draws every item and ignores the file-limit setting.
            referencelist.Sync(
				dataGridView1,
				false,
				0
			);
        }

        private void uncheckAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ReferenceListItem item in referencelist.List)
            {
                item.Selected = false;
            }
            referencelist.Sync(
			  	dataGridView1,
				false,
				0
			);
        }

        private void invertSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Grid check states are copied into the items first, so the inversion starts from what
            // the user sees.
            SynchroniseGrid();

            ReferenceListItem item;

            // The loop runs over grid rows, not the list, so items left out by the file limit keep
            // their state.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                item = FindReferenceItem(row);
                item.Selected = !item.Selected;
            }
            referencelist.Sync(
				dataGridView1,
				false,
				0
			);
        }

        private void partsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckListByExtension(".sldprt");
        }

        private void assembliesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckListByExtension(".sldasm");
        }

        private void drawingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckListByExtension(".slddrw");
        }

        private void batchProcessHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, CHelpPath);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveListToFile();
        }

        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] lines = LoadListFromFile();
            if (lines != null)
            {
                AddFilesToList(lines, true);
            }
        }

        private void deleteEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSelectedItems();
        }

        private void rbAddCurrentModel_Click(object sender, EventArgs e)
        {
            AddCurrentModel();
        }

        private void checkSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckSelectedItems(true);
        }

        private void uncheckSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckSelectedItems(false);
        }

        private void supressAllComponentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only assembly rows are acted on; parts and drawings among the selected rows are
            // skipped.
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                ReferenceListItem item = FindReferenceItem(row);
                if (Functions.GetExtension(item.Name) == Functions.SWExtensions.Assembly)
                {
                    TraverseAssembly(item.Path + item.Name, dAlterSuppressionComponent, true);
                }
            }
        }

        private void resolveAllComponentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                ReferenceListItem item = FindReferenceItem(row);
                if (Functions.GetExtension(item.Name) == Functions.SWExtensions.Assembly)
                {
                    TraverseAssembly(item.Path + item.Name, dAlterSuppressionComponent, false);
                }
            }
        }

        private void showAllComponentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                ReferenceListItem item = FindReferenceItem(row);
                if (Functions.GetExtension(item.Name) == Functions.SWExtensions.Assembly)
                {
                    TraverseAssembly(item.Path + item.Name, dAlterVisibilityComponent, true);
                }
            }
        }

        private void hideAllComponentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                ReferenceListItem item = FindReferenceItem(row);
                if (Functions.GetExtension(item.Name) == Functions.SWExtensions.Assembly)
                {
                    TraverseAssembly(item.Path + item.Name, dAlterVisibilityComponent, false);
                }
            }
        }

        private void hideAllSketchesAxisPlanesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                ReferenceListItem item = FindReferenceItem(row);
                if (Functions.GetExtension(item.Name) == Functions.SWExtensions.Assembly)
                {
                    TraverseAssembly(item.Path + item.Name, dAlterVisibilitySketchAxisPlane, false);
                }
            }
        }

        private void showAllSketchesAxisPlanesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                ReferenceListItem item = FindReferenceItem(row);
                if (Functions.GetExtension(item.Name) == Functions.SWExtensions.Assembly)
                {
                    TraverseAssembly(item.Path + item.Name, dAlterVisibilitySketchAxisPlane, true);
                }
            }
        }

        private void reloadAssemblyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                ReferenceListItem item = FindReferenceItem(row);
                if (Functions.GetExtension(item.Name) == Functions.SWExtensions.Assembly)
                {
                    ReloadAssembly(item.Path + item.Name);
                }
            }
        }

        /// <summary>
        /// Copies grid check states into the items first, because the list is redrawn from the
        /// items afterwards. tab is the page shown first, for example 4 from the template warning.
        /// A Retry result opens the printer settings dialog next. Both Retry and OK then recompute
        /// protection and redraw the grid.
        /// </summary>
        private void ShowOptions(int tab)
        {
            SynchroniseGrid();

            OptionsForm frm = new OptionsForm();
            frm.SelectTab(tab);
            frm.ShowDialog();
            // Settings are reloaded even when the dialog was cancelled.
            LoadOptions();
            if (frm.DialogResult == DialogResult.Retry)
            {
                printerSettingsToolStripMenuItem_Click(null, null);
            }
            if (frm.DialogResult == DialogResult.OK || frm.DialogResult == DialogResult.Retry)
            {
                referencelist.RefreshProtectedStatus(protectedSettings,cbProcessProtected.Checked);
                referencelist.Sync(dataGridView1, generalSettings.LimitModelListFiles, generalSettings.ModelListFilesLimit);
            }
        }

        private void UpdateModelListStatus(string s)
        {
            // Callback from ReferenceList. The title shows the product name and the file count.
            this.Text = s;
        }

        /// <summary>
        /// Walks the whole control tree. Controls whose Tag is the string "option" are enabled only
        /// while the list has items. With defaults true it also resets the function and process
        /// check boxes, which raises their CheckedChanged handlers.
        /// </summary>
        public void ToggleButtons(Control.ControlCollection controls, bool defaults)
        {
            bool enable = referencelist.Count > 0;
            foreach (Control C in controls)
            {
                if ((string)C.Tag == "option")
                {
                    C.Enabled = enable;
                }
                if (C.Controls != null)
                {
                    ToggleButtons(C.Controls, defaults);
                }
            }
            if (defaults)
            {
                cbFunctionsCustomProperties.Checked =
                cbFunctionsSaveDrawingAs.Checked =
                cbFunctionsSaveModelAs.Checked =
                cbFunctionsUpdateTemplate.Checked =
                cbFunctionsPrint.Checked = false;
                cbProcessSuppressed.Checked = true;
                cbProcessProtected.Checked =
                cbProcessSaveDrawingBeforeClose.Checked = false;
            }
        }
        
        public void ToggleButtons(bool defaults)
        {
            ToggleButtons(this.Controls, defaults);
        }

        public void ToggleButtons()
        {
            ToggleButtons(false);
        }

        private void SynchroniseGrid()
        {
            // EndEdit commits a check box still in edit, so its new value is read below.
            this.dataGridView1.EndEdit();
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				ReferenceListItem item = FindReferenceItem(row);
				item.Selected = (bool)row.Cells["Selected"].Value;
			}
        }

        private void ChangeToManualMode()
        {
            // The handler is detached during the switch, so the mode change does not reload from
            // SolidWorks and replace the files being added.
            cbModelListMode.SelectedIndexChanged -= cbModelListMode_SelectedIndexChanged;
            cbModelListMode.SelectedItem = ModelListMode.Manual.ToString();
            SetModelListMode();
            cbModelListMode.SelectedIndexChanged += cbModelListMode_SelectedIndexChanged;
        }

        private void SetModelListMode()
        {
            // Parses the combo's text back to the enum, ignoring case. Pack and Go, the suppressed
            // option and the BOM save are shown only in References mode.
            modelListMode = (ModelListMode)Enum.Parse(typeof(ModelListMode), (string)cbModelListMode.SelectedValue,true);
            saveListToolStripMenuItem.Enabled = bPackAndGo.Visible =
            cbProcessSuppressed.Visible = modelListMode == ModelListMode.References;
        }

        private ReferenceListItem FindReferenceItem(string path)
        {
            // Keys are full paths compared as exact strings. A path that is not listed gives null.
            if (referencelist.ModelListHash.Contains(path))
            {
                return ((ReferenceListItem)referencelist.ModelListHash[path]);
            }
            return null;
        }
        #endregion
    }
}
