/*
 * Runs batch jobs over a grid of model files through the SolidWorks API, and handles the grid's
 * selection, formatting and context-menu events. StartBatchProcess checks the form on the UI
 * thread, picks the save-as folder and the custom property rules, shows a ProgressForm, hides the
 * main form and starts NewBatchProcess on a new thread. For each selected row, NewBatchProcess
 * opens the model and applies properties, save-as formats and save or close, then opens the
 * matching drawing for template, properties, save-as and printing. It records each processed
 * drawing in DrawingHash so that the same drawing is handled once per job. Most steps read swModel
 * and swModelPathName after an ActivateFile or TryActivate call, so those calls must come first.
 * The assembly tools pass a ComponentManipulate delegate down the component tree of the active
 * configuration.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using SldWorks;
using SwConst;
using System.Web;
using System.Collections;
using System.Text.RegularExpressions;

using Manco.Licensing;


namespace BatchProcess
{   
    public partial class MainForm : Form, Manco.Licensing.ILicenseKeyProvider
    {
        /// <summary>
        /// Applies one rule to one property manager and logs each failure to the progress form
        /// instead of throwing. Add with Overwrite replaces the property by deleting and re-adding
        /// it. Update works only on a property that exists: it rewrites the value and either
        /// renames it or sets the value. Delete removes the property if it exists. The config
        /// argument is used only for the log label and the {ConfigName} placeholder, so null is
        /// allowed.
        /// </summary>
        private void DoCustomProperties(Functions.CustomRuleActions mode, CustomPropertyManager cpm, Configuration config, CustomPropertyRule rule, int propertyType)
        {
            // Logged and skipped rather than thrown, so one bad document does not stop the batch.
            if (cpm == null)
            {
                progress.Add(ProgressItem.Type.Fail, "Custom Property", "Failed to obtain CustomPropertyManager");
                return;
            }
            // Add without Overwrite leaves an existing property untouched. The existence check
            // ignores case, so "Material" blocks "MATERIAL".
            if(mode == Functions.CustomRuleActions.Add && ! rule.Overwrite && CustomPropertyExists(cpm, rule.FieldName))
            {
                return;
            }

            // Failure messages get a "(ConfigName) " prefix so that a failure in a configuration's
            // properties can be told from a file-level one. The prefix stays empty when config is
            // null.
            string configLabel = ""; //used for logging
            if (config != null)
            {
                configLabel = "(" + config.Name + ") ";
            }

            string cpValue = rule.Value;
            // Only Update applies the rule's regex. The rule value becomes the replacement for
            // every match in the current stored value. For example, expression "A" with value "B"
            // turns "AXA" into "BXB". With no expression, the rule value is used as it is.
            if (mode == Functions.CustomRuleActions.Update)
            {
                GetRegexValue(ref cpValue, rule, cpm);
            }


            // Placeholders are replaced after the regex, so a regex replacement may itself contain
            // {OriginalValue}. For example, "{ConfigName}-X" on configuration "Default" becomes
            // "Default-X".
            GetEvaluatedValue(ref cpValue,rule, cpm, config);

            // Delete and Add2 count as failed when they return 0, and Set counts as failed when it
            // returns 1. Any other return value counts as success.
            const int deleteFailed = 0;
            const int addFailed = 0;
            const int setFailed = 1;

            switch (mode)
            {
                case Functions.CustomRuleActions.Add:
                    // deleted starts true, so a property that does not exist yet goes straight to
                    // Add2. If the delete fails, Add2 is skipped, the old value stays and only the
                    // delete failure is logged.
                    bool deleted = true;
                    if (CustomPropertyExists(cpm, rule.FieldName))
                    {
                        if (cpm.Delete(rule.FieldName) == deleteFailed)
                        {
                            deleted = false;
                            progress.Add(ProgressItem.Type.Fail, "Custom Property", configLabel + "Failed to delete " + rule.FieldName);
                        }
                    }
                    if (deleted && cpm.Add2(rule.FieldName, propertyType, cpValue) == addFailed)
                    {
                        progress.Add(ProgressItem.Type.Fail, "Custom Property", configLabel + "Failed to add " + rule.FieldName + " to " + cpValue);
                    }
                    break;
                case Functions.CustomRuleActions.Update:
                    if (CustomPropertyExists(cpm, rule.FieldName))
                    {
                        // A non-empty NewFieldName makes this a rename. The new name is added with
                        // the old property's type from GetType2 and the computed value, and the
                        // old name is deleted only after that add succeeds. A failed add therefore
                        // leaves the original untouched, while a failed delete leaves both names
                        // in place.
                        if (rule.NewFieldName != "")
                        {
                            if( cpm.Add2(rule.NewFieldName, cpm.GetType2(rule.FieldName), cpValue) == addFailed)
                            {
                                progress.Add(ProgressItem.Type.Fail, "Custom Property", configLabel + "Failed to add new field name " + rule.FieldName + " with value: " + cpValue);
                                break;
                            }
                            else
                            {
                                if (cpm.Delete(rule.FieldName) == deleteFailed)
                                {
                                    progress.Add(ProgressItem.Type.Fail, "Custom Property", configLabel + "Failed to delete " + rule.FieldName + " when updating field name");
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // With no rename, the value is set in place under the same name.
                            if (cpm.Set(rule.FieldName, cpValue) == setFailed)
                            {
                                progress.Add(ProgressItem.Type.Fail, "Custom Property", configLabel + "Failed to update " + rule.FieldName + " to " + cpValue);
                                break;
                            }
                        }
                    }
                    // An Update whose property does not exist does nothing and logs nothing.
                    break;
                case Functions.CustomRuleActions.Delete:
                    if (CustomPropertyExists(cpm, rule.FieldName))
                    {
                        // Deleting a property that does not exist is skipped without a log entry.
                        if (cpm.Delete(rule.FieldName) == deleteFailed)
                        {
                            progress.Add(ProgressItem.Type.Fail, "Custom Property", configLabel + "Failed to delete " + rule.FieldName);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Replaces value with the rule's regex applied to the property's current stored value. The
        /// value is left unchanged when cpm is null or the expression is empty. The Regex is built
        /// on each call, so an invalid expression throws from its constructor here.
        /// </summary>
        private void GetRegexValue(ref string value, CustomPropertyRule rule, CustomPropertyManager cpm)
        {
            if (cpm == null || rule.RegexExpression == "")
            {
                return;
            }

            Regex r = new System.Text.RegularExpressions.Regex(rule.RegexExpression);
            string oldValue, oldEval;
            // Only the first out value, the stored text, is used as regex input. The rule value
            // acts as the replacement pattern, so group references such as $1 are expanded.
            cpm.Get2(rule.FieldName, out oldValue, out oldEval);
            value = r.Replace(oldValue, rule.Value);
        }

        /// <summary>
        /// Substitutes {ConfigName} with the configuration name, or with an empty string when
        /// config is null, and {OriginalValue} with the property's current stored value. The
        /// replacements are case-sensitive. cpm is not checked here: DoCustomProperties returns
        /// early on a null manager before calling this. For example, "{OriginalValue} rev B" on a
        /// property holding "Bracket" becomes "Bracket rev B".
        /// </summary>
        private void GetEvaluatedValue(ref string value, CustomPropertyRule rule, CustomPropertyManager cpm, Configuration config)
        {
            string oldValue, oldEval;
            cpm.Get2(rule.FieldName, out oldValue, out oldEval);
            
            value = value.Replace("{ConfigName}", config != null ? config.Name : "");
            value = value.Replace("{OriginalValue}", oldValue);
        }

        /// <summary>
        /// Case-insensitive search of a name array. A null array means no match.
        /// </summary>
        private bool CustomPropertyExists(string[] customproperties, string fieldName)
        {
            if (customproperties == null) return false;
            foreach (string customproperty in customproperties)
            {
                if (String.Compare(customproperty, fieldName, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Case-insensitive existence test that upper-cases every name from GetNames and the field
        /// name. A null manager or a null names array gives false.
        /// </summary>
        private bool CustomPropertyExists(CustomPropertyManager cpm, string fieldName)
        {
            List<string> customproperties = new List<string>();
            if (cpm != null)
            {
                string[] props = (string[])cpm.GetNames();
                if (props != null)
                {
                    foreach (string prop in props)
                    {
                        customproperties.Add(prop.ToUpper());
                    }
                }
            }
            if (customproperties.Contains(fieldName.ToUpper()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps the rule's property type enum to the field type codes named below. Any other value
        /// yields 0.
        /// </summary>
        private int GetNewFieldType(int propertyType)
        {
            const int swCustomInfoDate = 64;
            const int swCustomInfoNumber = 3;
            const int swCustomInfoText = 30;
            const int swCustomInfoYesOrNo = 11;
            switch (propertyType)
            {
                case (int)Functions.CustomRulePropertyType.Text:
                    return swCustomInfoText;
                case (int)Functions.CustomRulePropertyType.Date:
                    return swCustomInfoDate;
                case (int)Functions.CustomRulePropertyType.Number:
                    return swCustomInfoNumber;
                case (int)Functions.CustomRulePropertyType.YesNo:
                    return swCustomInfoYesOrNo;
            }
            return 0;
        }

        /// <summary>
        /// Prints the active drawing one sheet at a time so that each sheet can go to the printer
        /// chosen for its paper size. swModel must be a drawing when this is called, because it is
        /// cast to DrawingDoc. Afterwards the first sheet is active again.
        /// </summary>
        private void PrintDocumentDirect()
        {
            progress.SetTask("Printing document");
            DrawingDoc doc = (DrawingDoc)swModel;
            string[] sheetNames = (string[]) doc.GetSheetNames();

            int start, end;

            // The range is 1-based and inclusive. Only the upper bound is clamped to the sheet
            // count. For example, From 2 To 5 on a 3-sheet drawing prints loop indices 1 and 2,
            // which are sheets 2 and 3.
            if (printSettings.PrintRange)
            {
                start = printSettings.PrintRangeFrom;
                end = Math.Min(printSettings.PrintRangeTo, sheetNames.Length);
            }
            else
            { //Print all
                start = 1;
                end = sheetNames.Length; 
            }
            for (int s = start-1; s < end; s++)
            {

                // SheetMatch already inverts for blacklist mode, so a false result here always
                // means the sheet should not print.
                if (printSettings.UseBlackWhiteList && !SheetMatch(sheetNames[s], printSettings.BlackWhiteList, printSettings.BlackListMode))
                { //don't print if sheet not matching
                    progress.Add(ProgressItem.Type.Information, "Printing Sheet", "Skipped sheet (" + sheetNames[s] + ") in " + swModelPathName);
                    continue;
                }

                progress.SetDescription("Activating sheet " + sheetNames[s]);
                // The sheet must be active before GetCurrentSheet, because its paper size is read
                // from the current sheet.
                doc.ActivateSheet(sheetNames[s]);

                Sheet currentSheet = (Sheet)doc.GetCurrentSheet();
                double[] props = (double[])currentSheet.GetProperties();
                // The first sheet property is used as an index into CPaperSizes, and the resulting
                // name is the key into printerSettings.
                string sheetsize = Functions.CPaperSizes[(int)props[0]];

                PrinterSettingItem pItem = printerSettings[sheetsize];
                string printer = null;
                // No entry for the size, or an entry marked Default, leaves printer null.
                // PrintOut2 then gets null, and the log says "default".
                if (pItem != null && ! pItem.Default)
                {
                    printer = pItem.Printer;
                }
                progress.SetDescription("Printing " + sheetsize.ToUpper() + " size sheet on " + (printer == null ? "default" : printer) + " printer");
                // A one-page range equal to this sheet's 1-based number, so each PrintOut2 call
                // prints only the sheet just activated.
                int [] pagerange = new int[2] { s + 1, s + 1 };
                swModel.Extension.PrintOut2( pagerange, printerSettings.Copies, false, printer, "");
            }
            progress.SetDescription("Activating first sheet " + sheetNames[0]);
            doc.ActivateSheet(sheetNames[0]);
            progress.Add(ProgressItem.Type.Success, "Printing", "Printed documents " + Path.GetFileName(swModelPathName));
        }

        /// <summary>
        /// Fits the active model to the view only when general settings exist and enable it.
        /// Otherwise it does nothing.
        /// </summary>
        private void ZoomToFit()
        {
            if (generalSettings != null && generalSettings.ModelsZoomToFit)
            {
                progress.SetTask("Zooming to fit");
                swModel.ViewZoomtofit2();
            }
        }

        /// <summary>
        /// Runs on the UI thread and does all checks and dialogs before the worker starts. It
        /// returns at once on an empty grid, when no function is ticked, when the root file is
        /// missing or when the user answers No. Only after these checks does it set saveAsPath,
        /// reset the cancel flag, collect the rules, show the progress form and start
        /// NewBatchProcess on a new thread.
        /// </summary>
        private void StartBatchProcess()
        {
            TryHookSolidWorks();

            if (dataGridView1.RowCount < 1)
            {
                MessageBox.Show("You must select at least one file to process", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // At least one of the five function check boxes must be ticked before anything is
            // opened.
            if (!cbFunctionsSaveModelAs.Checked && !cbFunctionsSaveDrawingAs.Checked && !cbFunctionsCustomProperties.Checked && !cbFunctionsUpdateTemplate.Checked && !cbFunctionsPrint.Checked)
            {
                MessageBox.Show("You must select at least one process to perform", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Row 0 is the root file, and it must exist on disk before the job is confirmed.
            string rootfile = GetFullPath(false, 0);
            if (!File.Exists(rootfile))
            {
                MessageBox.Show("Root file does not exist: " + rootfile);
                return;
            }

            if (MessageBox.Show("Are you sure you wish to proceed?", "Proceed?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            if (cbFunctionsSaveDrawingAs.Checked || cbFunctionsSaveModelAs.Checked)
            {
                // TopLevel uses the first reference item's folder. Specify asks for a folder and
                // falls back to that same folder when the dialog is cancelled. IndividualFolders
                // is resolved later, per file, inside NewBatchProcess.
                if (saveAsSettings.SaveLocation == Functions.SaveAsLocations.TopLevel)
                {
                    saveAsPath = referencelist.List[0].Path;
                }
                else if (saveAsSettings.SaveLocation == Functions.SaveAsLocations.Specify)
                {
                    string newPath = Functions.GetFolderPath(true);
                    if (newPath != null)
                    {
                        saveAsPath = newPath + "\\";
                    }
                    else
                    {
                        saveAsPath = referencelist.List[0].Path + "\\";
                    }
                }
            }

            // Cleared before the worker starts, so a cancel from an earlier run does not stop this
            // one at its first row.
            bCancelBatch = false;
            sRootFilename = GetFullPath(false, 0);

            ToggleButtons();
            SynchroniseGrid();//sync the grid before proceeding
            //FIRST, get a list of rules if using custom properties
            if (cbFunctionsCustomProperties.Checked)
            {
                // The rule dialog is modal, so the rules are fixed before the worker thread reads
                // selectedRules.
                selectedRules = GetSelectedCustomPropertyRules();
            }
            // The progress form is built from the selected rows, and it gets a reference back to
            // this form.
            progress = new ProgressForm(GetSelectedRows());
            progress.form = this;
            progress.Location = Location;
            progress.Show();
            this.Visible = false;

            // StartBatchProcess returns as soon as the thread starts. NewBatchProcess then posts
            // SelectRow and ToggleButtons back through Invoke when it finishes.
            Thread thread = new Thread(new ThreadStart(NewBatchProcess));
            thread.Start();
        }

        /// <summary>
        /// Worker-thread body of a batch job. It opens the root, resets DrawingHash, then visits
        /// every grid row in order. A selected row gets the model step, then the drawing step, then
        /// a Finished log entry and a progress increment. It ends by selecting row 0, reopening the
        /// root and toggling the buttons back.
        /// </summary>
        private void NewBatchProcess()
        {
            //proceed... first on root item:
            ActivateFile(GetFullPath(false, 0), false); //Open root file
            // DrawingHash is emptied at the start of each job, so drawings processed in an earlier
            // job are handled again.
            if (DrawingHash != null)
            {
                DrawingHash.Clear();
            }
            else
            {
                DrawingHash = new Hashtable();
            }
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Cancel is polled once per row, so a cancel request takes effect only after the
                // current file's steps finish.
                if (bCancelBatch)
                {
                    progress.Add(ProgressItem.Type.Information, "Cancelled", "Process cancelled");
                    break;
                }
                else if (FindReferenceItem(dataGridView1.Rows[i]).Selected)
                {
                    string path = GetFullPath(false, i);
                    // The full path without its extension, used as the key for the drawing step.
                    // For example, "C:\a\Bracket.SLDPRT" gives "C:\a\Bracket", the same key as
                    // "C:\a\Bracket.SLDDRW".
                    string basepath = Path.GetDirectoryName(path) + "\\" + Path.GetFileNameWithoutExtension(path);
                    progress.SetTitle(Path.GetFileName(basepath));
                    // WorkOnPart looks at the extension of the currently active document
                    // (swModelPathName), not at path. Drawing rows always skip this model step.
                    if (WorkOnPart() && Functions.GetExtension(path) != Functions.SWExtensions.Drawing)
                    { //this is the important bit
                        Functions.SWExtensions ext = Functions.GetExtension(path);
                        progress.SetTask("Activating " + (ext == Functions.SWExtensions.LibraryPart ? "library part" : ext == Functions.SWExtensions.Part ? "part" : "assembly"));
                        if (!ActivateFile(path, false))
                        {
                            progress.Add(ProgressItem.Type.Warning, "Activating File", "File no longer exists: " + path);
                        }
                        else
                        {
                            if (cbFunctionsCustomProperties.Checked)
                            {
                                SetCustomProperties();
                            }
                            // Library parts receive custom properties but are never saved in other
                            // formats. Each checked list position is cast to ModelSaveFormat, so
                            // the list order must follow that enum's order.
                            if(cbFunctionsSaveModelAs.Checked && ext != Functions.SWExtensions.LibraryPart)
                            {
                                if (saveAsSettings.SaveLocation == Functions.SaveAsLocations.IndividualFolders)
                                {
                                    // A model is saved in its own folder, as its drawing is.
                                    saveAsPath = Path.GetDirectoryName(swModelPathName) + '\\';
                                }
                                //Save as part only
                                for (int f = 0; f < cbModelSaveFormats.Items.Count; f++)
                                {
                                    if (cbModelSaveFormats.GetItemChecked(f))
                                    {
                                        SaveModelAs((ModelSaveFormat)f);
                                    }
                                }
                            }
                            //close if should close
                            if (modelListMode == ModelListMode.Manual)
                            {
                                // In Manual mode, every processed model except row 0 is closed,
                                // after saving when the save-before-close option is on. The root
                                // stays open. In other modes, models are only saved, and only when
                                // that option is on. SaveFile's flag matches whether the file
                                // would otherwise be closed.
                                if (i > 0)
                                {
                                    if (cbProcessSaveModelBeforeClose.Checked)
                                    {
                                        SaveFile(true);
                                    }
                                    else
                                    {
                                        CloseFile();
                                    }
                                }
                            }
                            else if(cbProcessSaveModelBeforeClose.Checked)
                            {
                                SaveFile(false);
                            }
                        }
                    } //end if part or assembly && != drawing
                    // The drawing step runs for model rows and drawing rows alike whenever any
                    // drawing function or drawing rule is active.
                    if(WorkOnDrawing())
                    {
						// A drawing already processed this job is reported and skipped. For
						// example, a part row and a later drawing row with the same base name
						// share one key.
						if (DrawingHash.Contains(basepath))
						{
							progress.Add(ProgressItem.Type.Information, "Drawing", "Already processed drawing previously in this Job.");
						}
						else {
							bool protectedDrawing = false;
							if(! cbProcessProtected.Checked)
							{//check if parent part is protected, if it is, skip its drawing.
								// The protected test uses the drawing path built from the row's
								// base name. When it is protected, only the drawing is skipped,
								// since the model step has already run.
								string partPath = Path.GetDirectoryName(path) + "\\" + Path.GetFileNameWithoutExtension(path) + ".SLDDRW";
								if(Functions.IsProtectedPath(partPath, protectedSettings))
								{
									progress.Add(ProgressItem.Type.Information, "Checking Path",  "Skipping protected file: " + path);
									protectedDrawing = true;//don't process that drawing!
								}
							}
							// Drawings are opened only when AutomaticallyFindDrawings is set.
							// Otherwise this step does nothing, even for a drawing row.
							if (!protectedDrawing && generalSettings.AutomaticallyFindDrawings)
							{
								progress.SetTask("Activating drawing");
								// ActivateFile with true looks up the drawing for path. A false
								// result is logged as a missing drawing, and the drawing is not
								// recorded in DrawingHash.
								if (!ActivateFile(path, true))
								{
									progress.Add(ProgressItem.Type.Warning, "Activating File", "No drawing found for part: " + path);
								}
								else
								{
									// Saved output goes next to the drawing, for the same reason
									// as the model step.
									if (saveAsSettings.SaveLocation == Functions.SaveAsLocations.IndividualFolders)
									{
										saveAsPath = Path.GetDirectoryName(swModelPathName) + '\\';
									}

									// Template, then properties, then save-as formats, then
									// printing, so that exported files and prints show the updated
									// template and properties.
									if (cbFunctionsUpdateTemplate.Checked)
									{
										UpdateDrawingTemplate();
									}
									if (cbFunctionsCustomProperties.Checked)
									{
										SetCustomProperties();
									}

									if (cbFunctionsSaveDrawingAs.Checked)
									{
										for (int f = 0; f < cbDrawingSaveFormats.Items.Count; f++)
										{
											if (cbDrawingSaveFormats.GetItemChecked(f))
											{
												SaveDrawingAs((DrawingSaveFormat)f);
											}
										}
									}
									if (cbFunctionsPrint.Checked)
									{
										PrintDocumentDirect();
									}
									// The key is recorded only after the drawing was opened and
									// processed. Only the key matters, not the stored value.
									DrawingHash.Add(basepath, "anything");
									// A drawing is closed unless it is the root file itself
									// (case-insensitive path compare), and it is never closed
									// outside Manual mode.
									bool iSaveClose = (string.Compare(swModelPathName, sRootFilename, true) != 0);
									if (modelListMode != ModelListMode.Manual) //don't close if this drawings has a part which could be closed
									{
										iSaveClose = false;
									}
									if (cbProcessSaveDrawingBeforeClose.Checked)
									{
										SaveFile(iSaveClose);
									}
									else if(iSaveClose)
									{
										CloseFile();
									}
								}
							}
						}
                    }

                    // Every selected row is reported as finished and advances the progress, even
                    // when its file was missing or skipped.
                    progress.SetTask("Finished " + path);
                    progress.Add(ProgressItem.Type.Success, path, "Finished working on " + Path.GetFileName(path));
                    progress.IncrementProgress();
                }
            } //End main for loop.
            progress.SetTitle("Finished");
            progress.SetTask("");
            // The grid belongs to the UI thread, so row 0 is selected through Invoke. The root
            // file is reopened so the job ends where it began.
            dataGridView1.Invoke(new dSelectRow(SelectRow), 0);
            ActivateFile(GetFullPath(false, 0), false);
            this.Invoke(new MethodInvoker(ToggleButtons));
        }

        /// <summary>
        /// Returns an array of rules selected in the CustomPropertyForm
        /// </summary>
        /// <returns>An array of rules selected in the CustomPropertyForm.</returns>
        private string[] GetSelectedCustomPropertyRules()
        {
            // Shows the rule dialog modally and returns its SelectedRules after the dialog closes,
            // however it was closed.
            CustomPropertyForm customPropertyForm = new CustomPropertyForm();
            customPropertyForm.ShowDialog();
            return customPropertyForm.SelectedRules.ToArray();
        }

        /// <summary>
        /// Returns true if drawings will be processed.
        /// </summary>
        /// <returns>Whether items in the drawings list will be worked on in the current batch operation.</returns>
        private bool WorkOnDrawing()
        {
            // When rules were chosen, any rule acting on drawings turns the drawing step on.
            // Otherwise only save-drawing, update-template or print do, and custom properties
            // alone never do.
            if(selectedRules != null && RulesActOn("Drawing"))
            {
                return true;
            }

            return cbFunctionsSaveDrawingAs.Checked || cbFunctionsUpdateTemplate.Checked || cbFunctionsPrint.Checked;
        }

        /// <summary>
        /// Returns true if parts and assemblies will be processed.
        /// </summary>
        /// <returns>Whether parts or assemblies will be processed in the current operation.</returns>
        private bool WorkOnPart()
        {
            if(selectedRules != null)
            {
                // The extension comes from the currently active document, not from the row being
                // processed.
                Functions.SWExtensions fileType = Functions.GetExtension(swModelPathName);
                // Part rules are checked when the active extension is Unknown or LibraryPart.
                // Assembly rules are checked only when it is Unknown.
                if (fileType == Functions.SWExtensions.Unknown || fileType == Functions.SWExtensions.LibraryPart)
                {
                    if(RulesActOn("Part"))
                    {
                        return true;
                    }
                }
                if (fileType == Functions.SWExtensions.Unknown)
                {
                    if (RulesActOn("Assembly"))
                    {
                        return true;
                    }
                }
            }
            // Whenever custom properties or save-model is ticked, the result is true regardless of
            // the rules.
            return cbFunctionsCustomProperties.Checked || cbFunctionsSaveModelAs.Checked;
        }

        /// <summary>
        /// Determines wether name is matched by any of the blackwhiteList items.
        /// </summary>
        /// <returns><c>true</c> if the name matches, otherwise <c>false</c>.</returns>
        /// <param name="name">Name.</param>
        /// <param name="patterns">Black/white list patterns.</param>
        private bool SheetMatch(string name, string[] patterns, bool blacklist)
        {
            bool match = false;
            foreach (string pattern in patterns)
            {
                if(match) //If matches pattern, no point in checking further
                {
                    break; //from foreach
                }

                //ignore empty or invalid patterns
                bool patternCheck = true;
                int atCount = 0;
                foreach (char c in pattern)
                {
                    if (c == '@')
                    {
                        atCount++;
                    }
                }
                // A pattern is used as a wildcard only with exactly 2, 3 or 5 '@' characters
                // placed as its form requires. For example, "A@B@" with two '@' fails and falls
                // back to a whole-name compare.
                if (atCount != 2 && atCount != 3 && atCount != 5
                    || atCount == 2 && pattern[0] != '@'
                    || atCount == 3 && pattern[pattern.Length - 1] != '@'
                    || atCount == 5 && (pattern[0] != '@' || pattern[pattern.Length - 1] != '@'))
                {
                    patternCheck = false;
                }

                if (patternCheck)
                {
                    if (atCount == 2)
                    { //@start@middle
                        // The second '@' ends the start text. For example, "@DET@Sheet" has start
                        // "DET" and middle "Sheet", which matches "Detail Sheet1". "@DET@" with
                        // nothing after it matches any name starting with "det".
                        int startEnd = pattern.IndexOf('@', 1);
                        string start = pattern.Substring(1, startEnd - 1);
                        if (name.StartsWith(start, StringComparison.OrdinalIgnoreCase))
                        {
                            if (pattern.Length > startEnd + 1)
                            {
                                string middle = pattern.Substring(startEnd + 1, pattern.Length - startEnd - 1);
                                if (name.IndexOf(middle) != -1)
                                {
                                    match = true;
                                }
                            }
                            else
                            {
                                match = true;
                            }
                        }
                    }
                    else if (atCount == 3)
                    { //middle@@end@
                        int endStart = pattern.IndexOf('@');
                        // The first '@' begins "@@end@". For example, "FRONT@@01@" gives endStart
                        // 5, end = Substring(7, 2) = "01" and middle "FRONT". "@@1@" matches any
                        // name ending in "1".
                        string end = pattern.Substring(endStart + 2, pattern.Length - endStart - 3);
                        if (name.EndsWith(end, StringComparison.OrdinalIgnoreCase))
                        {
                            if (endStart > 0)
                            {
                                string middle = pattern.Substring(0, endStart);
                                if (name.IndexOf(middle) != -1)
                                {
                                    match = true;
                                }
                            }
                            else
                            {
                                match = true;
                            }
                        }
                    }
                    else
                    { //@start@middle@@end@
                        int startEnd = pattern.IndexOf('@', 1);
                        string start = pattern.Substring(1, startEnd - 1);
                        int endStart = pattern.IndexOf('@', startEnd + 1);
                        // The end text lies between the doubled "@@" and the final '@'.
                        string end = pattern.Substring(endStart + 2, pattern.Length - endStart - 3);
                        if (name.StartsWith(start, StringComparison.OrdinalIgnoreCase) && name.EndsWith(end, StringComparison.OrdinalIgnoreCase))
                        {
                            // The middle length is the pattern length minus the start, the end and
                            // the five '@'. For example, "@A@x@@1@" has length 8 - 1 - 1 - 5 = 1,
                            // so the middle is "x", taken after the second '@'.
                            int middleLength = pattern.Length - start.Length - end.Length - 5;
                            if (middleLength > 0)
                            {
                                string middle = pattern.Substring(startEnd + 1, middleLength);
                                if (name.IndexOf(middle) != -1)
                                {
                                    match = true;
                                }
                            }
                            else
                            {
                                match = true;
                            }
                        }
                    }
                }
                else if (String.Compare(name, pattern, true) == 0)
                { //no pattern found. Do a regular string comparison.
                    match = true;
                }
            }
            if(blacklist)
            {
                match = !match; //Invert match if blacklist is enabled.
            }
            return match;
        }

        //delegate to use to select an item in the reference list.
        private void SelectRow(int i)
        {
            // Scrolling makes the selected row visible. This method is called through Invoke from
            // the worker thread.
            dataGridView1.Rows[i].Selected = true;
            dataGridView1.FirstDisplayedScrollingRowIndex = i; //scroll to selected row
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            UpdatePreviewForm();
        }

        /// <summary>
        /// Converts icons to bitmaps and gives empty cells in column 4 a 1x1 bitmap. Column 3 text
        /// is gray, or red for protected items, and suppressed rows get a light gray background.
        /// e.RowIndex is used directly as an index into referencelist.List, so grid rows must stay
        /// in list order. Any exception is discarded so that painting goes on.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Mono's image cells show no Icon values, only images, and mark an empty cell as an error.
                if (e.Value is Icon)
                {
                    e.Value = ((Icon)e.Value).ToBitmap();
                }
                else if (e.Value == null && e.ColumnIndex == 4)
                {
                    e.Value = new Bitmap(1, 1);
                }
                if (e.ColumnIndex == 3)
                {
                    e.CellStyle.ForeColor = Color.Gray;
                    if (referencelist.List.Count > 0 && referencelist.List[e.RowIndex].Protected)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
                if (referencelist.List.Count > 0 && referencelist.List[e.RowIndex].Suppressed)
                {
                    e.CellStyle.BackColor = Color.LightGray;
                }
            }
            catch { }

        }

        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // With no null-value placeholder, an empty cell in a new row draws nothing.
            dataGridView1.Rows[e.RowIndex].DefaultCellStyle.NullValue = null;
        }

        /// <summary>
        /// Selects or deselects every suppressed item to match the box. Protected items are left
        /// alone unless protected processing is on. The grid is then redrawn from the list with the
        /// configured file limit.
        /// </summary>
        private void cbProcessSuppressed_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ReferenceListItem item in referencelist.List)
            {
                if (cbProcessProtected.Checked || !item.Protected)
                {
                    if (item.Suppressed)
                    {
                        item.Selected = cbProcessSuppressed.Checked;
                    }
                }
            }
            referencelist.Sync(dataGridView1, generalSettings.LimitModelListFiles, generalSettings.ModelListFilesLimit);
        }

        private void cbProcessProtected_CheckedChanged(object sender, EventArgs e)
        {
            // bProcessProtectedUserClick is cleared by CellContentClick just before it ticks this
            // box in code. That one change is swallowed and the flag is reset, so only the clicked
            // protected item stays selected instead of every protected item.
            if (!bProcessProtectedUserClick)
            {
                bProcessProtectedUserClick = true;
                return;
            }
            
            foreach (ReferenceListItem item in referencelist.List)
            {
                // Mirrors the suppressed handler: protected items follow the box, but suppressed
                // ones change only when suppressed processing is on.
                if (cbProcessSuppressed.Checked || !item.Suppressed)
                {
                    if (item.Protected)
                    {
                        item.Selected = cbProcessProtected.Checked;
                    }
                }
            }
            referencelist.Sync(dataGridView1, generalSettings.LimitModelListFiles, generalSettings.ModelListFilesLimit);
        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //if item is a drawing, present the open source drawing menu.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            { //the code is above 0 if the user has clicked on a valid grid cell
                if (e.Button == MouseButtons.Right)
                {
                    // A single selected row is replaced by the clicked row. With several rows
                    // already selected, the clicked row is added, so the menu acts on all of them.
                    if(dataGridView1.SelectedRows.Count == 1)
                    {
                        dataGridView1.ClearSelection();
                    }
                    dataGridView1.Rows[e.RowIndex].Selected = true; //select row

                    Rectangle r = dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                    // Open Drawing is enabled if any selected item has drawings. The assembly
                    // tools are enabled only if every selected item is an assembly, so one part in
                    // the selection disables them.
                    bool drawingSelected = false;
                    bool assemblySelected = true; //Should be inverted to select suppress all assembly items
                    foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                    {
                        ReferenceListItem item = FindReferenceItem(row);
                        if (item.HasDrawings)
                        {
                            drawingSelected = true;
                        }
                        if (Functions.GetExtension(item.Name) != Functions.SWExtensions.Assembly)
                        {
                            assemblySelected = false;
                        }
                    }
                    modelListMenu.Items["openDrawingToolStripMenuItem"].Enabled = drawingSelected;
                    modelListMenu.Items["assemblyToolsToolStripMenuItem"].Enabled = assemblySelected;
                    supressAllComponentsToolStripMenuItem.Enabled = assemblySelected;
                    resolveAllComponentsToolStripMenuItem.Enabled = assemblySelected;
                    showAllComponentsToolStripMenuItem.Enabled = assemblySelected;
                    hideAllComponentsToolStripMenuItem.Enabled = assemblySelected;
                    showAllSketchesAxisPlanesToolStripMenuItem.Enabled = assemblySelected;
                    hideAllSketchesAxisPlanesToolStripMenuItem.Enabled = assemblySelected;
                    reloadAssemblyToolStripMenuItem.Enabled = assemblySelected;
                    // e.X and e.Y are relative to the clicked cell, so the cell's rectangle is
                    // added to place the menu at the cursor.
                    modelListMenu.Show(sender as Control, r.Left + e.X, r.Top + e.Y);
                }
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //hack to let user click check boxes
            if (!cbProcessProtected.Checked) //but also only if this is not checked.
            {
                // EndEdit commits the check box change, so cell.Value already holds the new state.
                if (e.ColumnIndex == 0)
                {
                    dataGridView1.EndEdit();
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dataGridView1.Rows[e.RowIndex].Cells[0];
                    if (Convert.ToBoolean(cell.Value.ToString()))
                    { //new value is true!
                        if (FindReferenceItem(dataGridView1.Rows[e.RowIndex]).Protected)
                        {
                            // Answering Yes turns on protected processing through the flag handled
                            // in cbProcessProtected_CheckedChanged.
                            if (MessageBox.Show("You have selected a protected item. Do you wish to enable processing of protected parts?", "Protected item", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                bProcessProtectedUserClick = false;
                                cbProcessProtected.Checked = true;
                            }
                        }
                    }
                }
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedItems();
            }
            else if (e.KeyCode == Keys.S)
            {
                ToggleSelectedItems();
            }
        }

        /// <summary>
        /// Removes one row from both the reference list (by full path) and the grid, after
        /// switching to manual mode.
        /// </summary>
        private void DeleteEntry(System.Windows.Forms.DataGridViewRow row)
        {
            ChangeToManualMode();
            referencelist.Remove(GetFullPath(row));
            dataGridView1.Rows.Remove(row);
            ToggleButtons();
        }

        private void DeleteSelectedItems()
        {
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                DeleteEntry(row);
            }
        }

        private void AddCurrentModel()
        {
            // Adds the active document's saved path to the list. A document that was never saved
            // has an empty path and is refused with a message.
            if (swApp != null)
            {
                ModelDoc2 swDoc = (ModelDoc2) swApp.ActiveDoc;
                if (swDoc != null)
                {
                    string doc = swDoc.GetPathName();
                    if ((doc != ""))
                    {
                        ChangeToManualMode();
                        if (referencelist.Add(doc, GeneratePreviewImage(doc), protectedSettings))
                        { //add to grid if not already present
                            referencelist.AddNewestItemToGrid(dataGridView1);
                        }
                    }
                    else
                    {
                        MessageBox.Show("You must save your model before adding to list.", "Save Model", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    ToggleButtons();
                }
            }
        }

        private void CheckListByExtension(string ext)
        {
            // Pending grid edits are committed and synced into the items before the selection is
            // rewritten.
            dataGridView1.EndEdit();
            SynchroniseGrid();

            bool bAppend = false;
            if (MessageBox.Show("Append to current selection?", "Append to selection", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                bAppend = true;
            }
            
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                ReferenceListItem item = FindReferenceItem(row);
                // ext must include the dot, as Path.GetExtension returns it, and the compare
                // ignores case. For example, ".sldprt" matches "Bracket.SLDPRT". Without append,
                // all other items are deselected.
                if ( String.Compare(Path.GetExtension(item.Name),ext, true) == 0)
                {
                    item.Selected = true;
                }
                else if (! bAppend)
                {
                    item.Selected = false;
                }
            }
            // Redraws the grid from the items without a file limit.
            referencelist.Sync(dataGridView1, false, 0);
        }

        /// <summary>
        /// Sets the Selected flag of every highlighted row to check, then redraws from the list.
        /// </summary>
        private void CheckSelectedItems(bool check)
        {
            SynchroniseGrid();
        
            foreach(DataGridViewRow row in dataGridView1.SelectedRows)
            {
                ReferenceListItem item = FindReferenceItem(row);
                item.Selected = check;
            }
            
            referencelist.Sync(dataGridView1, false, 0);
        }

        /// <summary>
        /// Inverts the Selected flag of each highlighted row. This is bound to the S key.
        /// </summary>
        private void ToggleSelectedItems()
        {
            SynchroniseGrid();

            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                ReferenceListItem item = FindReferenceItem(row);
                item.Selected = ! item.Selected;
            }

            referencelist.Sync(dataGridView1, false, 0);
        }

        private void bPackAndGo_Click(object sender, EventArgs e)
        {
            // swVersion must be at least 2008. The user confirms closing every document, picks a
            // target folder (cancel stops), and chooses whether to include drawings.
            if (swVersion < 2008)
            {
                MessageBox.Show("Pack & Go only supported in SolidWorks 2008 onwards.", "Pack & Go", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("All files will be closed during this process, including unsaved files. Are you sure you wish to continue?", "Pack & Go", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SynchroniseGrid(); //update model items
                string newfolder = Functions.GetFolderPath(true);
                if (newfolder == null)
                {
                    return; //cancel
                }
                bool bIncludeDrawings = false;
                if (MessageBox.Show("Pack drawings also?", "Drawing files", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bIncludeDrawings = true;
                }
                swApp.CloseAllDocuments(true);

                string rootfile = GetFullPath(false, 0);
                // The list text holds one path per line. The first line is dropped from the copy
                // list because the root is passed to CopyDocument separately.
                string[] inlist = referencelist.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
				string[] inlistsubset = new string[inlist.Length - 1];
				Array.Copy(inlist, 1, inlistsubset, 0, inlist.Length - 1);
                List<string> files = new List<string>(inlistsubset);
                if (bIncludeDrawings)
                {
                    foreach (string file in inlist)
                    {
                        // Every listed file, the root included, is checked for a drawing made by
                        // swapping its last seven characters for ".SLDDRW". For example,
                        // "C:\a\Box.SLDASM" gives "C:\a\Box.SLDDRW".
                        string drawing = file.Substring(0, file.Length - 7) + ".SLDDRW";
                        if (File.Exists(drawing))
                        {
                            files.Add(drawing);
                        }
                    }
                }
                List<String> newFiles = new List<string>();
                for (int i = 0; i < files.Count; i++)
                {
                    // Each file's folder text is replaced by the target folder, so files from
                    // nested folders all land in one folder. For example, "C:\a\b\P.SLDPRT" with
                    // target "D:\out" becomes "D:\out\P.SLDPRT".
                    newFiles.Add(files[i].Replace(Path.GetDirectoryName(files[i]), newfolder));
                }

                const int copyOptions = 2;
                swApp.CopyDocument(rootfile, newfolder + "\\" + Path.GetFileName(rootfile), files.ToArray(), newFiles.ToArray(), copyOptions);
                // The root is reopened from its old path after copying, since every document was
                // closed.
                ActivateFile(rootfile, false);
            }
        }

        private void TraverseAssembly(string filename, ComponentManipulate dComponentManipulate, bool state)
        {
            // The assembly is opened only if TryActivate could not bring it forward. That decides
            // at the end whether to ask about saving and closing it.
            bool wasOpen = TryActivate(filename);
            if (!wasOpen)
            {
                ActivateFile(filename, false);
            }
            FeatureManager fm = swModel.FeatureManager;
            ConfigurationManager cm = swModel.ConfigurationManager;
            Configuration config = cm.ActiveConfiguration;
            Component2 root = (Component2)config.GetRootComponent();
            //Disable this to improve performance
            fm.EnableFeatureTree = false;
            // The delegate is applied to every descendant of the root component, never to the root
            // itself.
            TraverseComponent(root, dComponentManipulate, state);

            fm.EnableFeatureTree = true; //Return to normal operation
            fm.UpdateFeatureTree();
            // An assembly opened here is saved and closed or just closed, as the user chooses. One
            // that was already open stays open with its changes unsaved.
            if (!wasOpen)
            {
                bool saveClose = false;
                if (MessageBox.Show("Save changes before close?", "Assembly Tools", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    saveClose = true;
                }
                if (saveClose)
                {
                    SaveFile(true);
                }
                else
                {
                    CloseFile();
                }
            }
        }

        /// <summary>
        /// Depth-first walk that changes each parent before visiting its children.
        /// </summary>
        private void TraverseComponent(Component2 component, ComponentManipulate dComponentManipulate, bool state)
        {
			object[] children = (object[])component.GetChildren();
            foreach (Component2 child in children)
            {
                dComponentManipulate(child, state);
                TraverseComponent(child, dComponentManipulate, state);
            }
        }

        private void AlterSuppressionComponent(Component2 component, bool state)
        {
			// True suppresses the component, and false fully resolves it.
			component.SetSuppression2((state) ? (int)swComponentSuppressionState_e.swComponentSuppressed : (int)swComponentSuppressionState_e.swComponentFullyResolved);
        }

        private void AlterVisibilityComponent(Component2 component, bool state)
        {
            // True shows the component, and false hides it.
            component.Visible = (state) ? (int)swComponentVisibilityState_e.swComponentVisible : (int)swComponentVisibilityState_e.swComponentHidden;
        }

        /// <summary>
        /// Shows or hides the component's sketches, axes and planes through the active assembly.
        /// </summary>
        private void AlterVisibilitySketchAxisPlane(Component2 component, bool state)
        {
            // Each sketch, axis or plane feature is selected alone (Select2 without append), then
            // blanked or unblanked through swModel. The selection is cleared so the next feature
            // starts clean.
            Feature feature = component.FirstFeature();
            while (feature != null)
            {
                string type = feature.GetTypeName2();
                if (type == "ProfileFeature" || type == "RefAxis" || type == "RefPlane")
                {
                    feature.Select2(false, 0);
                    if (type == "ProfileFeature")
                    {
                        if (state) swModel.UnblankSketch(); else swModel.BlankSketch();
                    }
                    else
                    {
                        if (state) swModel.UnblankRefGeom(); else swModel.BlankRefGeom();
                    }
                    swModel.ClearSelection2(true);
                }
                feature = (Feature)feature.GetNextFeature();
            }
        }

        /// <summary>
        /// Reads an open assembly again from its file, dropping unsaved changes; opens one that is not open.
        /// </summary>
        private void ReloadAssembly(string filename)
        {
            if (TryActivate(filename))
            {
                // Reloads the active document's path after TryActivate has made it active. If the
                // assembly is not open, it is just opened.
                swModel.ReloadOrReplace(false, swModelPathName, true);
            }
            else
            {
                ActivateFile(filename, false);
            }
        }
    }
}
