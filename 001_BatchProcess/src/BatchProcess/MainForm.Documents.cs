/*
 * Links the reference-list grid to the SolidWorks document being processed, and runs the
 * per-document batch steps: exporting a model or each drawing sheet to another format, reapplying
 * sheet templates, and applying custom property rules. ActivateFile or TryActivate must run first,
 * because they set swModel and swModelPathName, which every later step reads. SolidWorks calls
 * write their result codes into the shared iErrors and iWarnings fields, which CurrentErrors turns
 * into text for failure messages. Each step reports its outcome to progress. Every save calls
 * CheckFirstFileIsActive so that the next call still targets the same document.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml.Serialization;
using SldWorks;
using SwConst;
using Manco.Licensing;
using System.Web;

namespace BatchProcess
{
	public partial class MainForm : Form, ILicenseKeyProvider
	{
		private ReferenceListItem FindReferenceItem(DataGridViewRow row)
		{
			// Looks the row up by the path built from its Path and Name cells, so the row must
			// have both cells filled.
			return FindReferenceItem(GetFullPath(row));
		}
		/// <summary>
		/// Returns the row in the reference list datagridview with the given full path
		/// </summary>
		/// <param name="path">Full path of file to find in list</param>
		private DataGridViewRow FindGridItem(string path)
		{
			// Linear scan using an ordinal, case-sensitive comparison. The first matching row is
			// returned, and null is returned when no row matches.
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				if (string.Compare(GetFullPath(row), path) == 0)
				{
					return row;
				}
			}
			return null;
		}
		/// <summary>
		/// Returns the full path of the row in the reference list 
		/// </summary>
		/// <param name="selected">True indicates we are only dealing with rows the user has selected</param>
		/// <param name="row">The index of the row</param>
		public string GetFullPath(bool selected, int row)
		{
			// With selected set, row indexes SelectedRows and not Rows, so the same number can
			// name different rows in the two modes.
			if (selected)
			{
				return dataGridView1.SelectedRows[row].Cells["Path"].Value.ToString() + dataGridView1.SelectedRows[row].Cells["Name"].Value.ToString();
			}
			else
			{
				return dataGridView1.Rows[row].Cells["Path"].Value.ToString() + dataGridView1.Rows[row].Cells["Name"].Value.ToString();
			}
		}
		public string GetFullPath(DataGridViewRow row)
		{
			// Joins the two cells with nothing in between, so the result is a full path only when
			// Path ends in a separator, e.g. "C:\Parts\" + "a.sldprt".
			return row.Cells["Path"].Value.ToString() + row.Cells["Name"].Value.ToString();
		}

		/// <summary>
		/// return the number of selected rows
		/// </summary>
		private int GetSelectedRows()
		{
			// Counts the items flagged Selected in the reference list data, not the rows
			// highlighted in the grid.
			int selectedrows = 0;
			foreach (ReferenceListItem item in this.referencelist.List)
			{
				if (item.Selected) { selectedrows++; }
			}
			return selectedrows;
		}

		private string CurrentErrors()
		{
			// Builds " [error:warning]" from the codes left by the last SolidWorks call. A numeric
			// string parses to the enum value, so ToString gives the member name when one is
			// defined and the number otherwise.
			return " [" + Enum.Parse(typeof(swFileSaveError_e), iErrors.ToString(), true).ToString() + ":" +
					Enum.Parse(typeof(swFileSaveWarning_e), iWarnings.ToString()).ToString() + "]";
		}

		private bool RulesActOn(string type)
		{
			// Returns true as soon as any selected rule lists the type in its comma-separated
			// ActOnOptions, ignoring case. Rule names that GetRule cannot resolve are skipped.
			foreach (string rule in selectedRules)
			{
				CustomPropertyRule customrule = customPropertyRules.GetRule(rule);
				if (customrule != null)
				{
					foreach (string option in customrule.ActOnOptions.Split(','))
					{
						// The parts of ActOnOptions are not trimmed, so "Part, Drawing" yields "
						// Drawing", which does not equal "Drawing".
						if (string.Compare(option, type, true) == 0)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Makes the document being processed active again when an export left another one active.
		/// </summary>
		private void CheckFirstFileIsActive()
		{
			ModelDoc2 active = (ModelDoc2)swApp.ActiveDoc;
			// Compares paths exactly, and also treats having no active document as the wrong
			// document.
			if (active == null || active.GetPathName() != swModelPathName)
			{
				TryActivate(swModelPathName);
			}
		}
		private string GeneratePreviewImage(string modelpath)
		{
			// Returns null both when SolidWorks is not connected and when the preview cannot be
			// written. Callers only learn that no image exists, not why.
			if (swApp == null) { return null; }

			// The temporary bitmap gets the first free numbered name under tempImagePath, e.g.
			// tempImagePath + "0.bmp".
			string path = GetUniqueName(tempImagePath, ".bmp");
			if (path == null)
			{
				Functions.Log("Unable to obtain unique name for temporary image file");
				return null;
			}
			if (swApp.GetPreviewBitmapFile(modelpath, "", path))
			{
				return path;
			}
			return null;
		}
		/// <summary>
		/// Returns a path to a file that doesn't exist
		/// </summary>
		/// <param name="searchPath">Search path (directory to be searched)</param>
		/// <param name="ext">Extension of file to be searched (include the full-stop!)</param>
		/// <returns>Full path including filename and searchPath or null if no filenames available</returns>
		private string GetUniqueName(string searchPath, string ext)
		{
			// Tries searchPath + "0" + ext, then "1", "2" and so on, and returns the first name
			// with no existing file. The name is not reserved, so it can be taken before the
			// caller writes to it.
			int x = 0;
			bool unique = false;
			while (!unique)
			{
				string testpath = searchPath + x.ToString() + ext;
				if (!File.Exists(testpath))
				{
					return testpath;
				}
				x++;
			}
			return null;
		}
		/// <summary>
		/// Show or Hide the preview form based on the new preview image setting
		/// </summary>
		private void UpdatePreviewForm()
		{
			// Turning the option off disposes the form and clears the field. Turning it on later
			// creates a new form.
			if (!cbShowPreviewImage.Checked)
			{
				if (previewForm != null)
				{
					previewForm.closeme = true;
					previewForm.Close();
					previewForm = null;
				}
			}
			else
			{
				if (previewForm == null)
				{
					// Creating the form does not show it; the Visible check below shows it and
					// also re-shows a hidden existing form.
					previewForm = new PreviewForm(this, null, true, null);
				}
				if (!previewForm.Visible)
				{
					previewForm.Show(this);
				}
				// Move after showing, because MovePreviewForm does nothing while the form is
				// hidden.
				MovePreviewForm();
				// The preview shows the first selected grid row. There may be none, and Mono selects
				// a row the grid adds before it fills the row's cells.
				if (dataGridView1.SelectedRows.Count > 0 && dataGridView1.SelectedRows[0].Cells["Path"].Value != null)
					previewForm.BackgroundImage = FindReferenceItem(dataGridView1.SelectedRows[0]).Preview;
			}
		}

		/// <summary>
		/// Move the preview form
		/// </summary>
		private void MovePreviewForm()
		{
			if (previewForm != null && previewForm.Visible)
			{
				// Docks the preview against the right edge of the main form with the tops aligned;
				// e.g. X=100 and Width=800 place it at X=900.
				previewForm.Location = new Point(this.Location.X + this.Width, this.Location.Y);
			}
		}
		private bool TryActivate(string file)
		{
			// ActivateDoc2 only brings an already open document to the front. When it fails,
			// swModel and swModelPathName keep their previous values.
			ModelDoc2 swModelTest = (ModelDoc2)swApp.ActivateDoc2(file, false, ref iErrors);
			if (swModelTest == null)
			{
				return false;
			}
			// Reads the active document back so that the shared fields hold the path SolidWorks
			// reports.
			swModel = (ModelDoc2)swApp.ActiveDoc;
			swModelPathName = swModel.GetPathName();
			return true;
		}
		/// <summary>
		/// Open the given file and activate it
		/// </summary>
		/// <param name="file">Full path of the file to be opened</param>
		/// <returns>True if document successfully opened</returns>
		private bool ActivateFile(string file, bool drawing)
		{
			int type;
			string ext = Path.GetExtension(file);
			if (drawing)
			{
				// Replaces the last six characters of the path, so "C:\a\b.SLDPRT" becomes
				// "C:\a\b.SLDDRW". This assumes a six-letter extension.
				file = file.Substring(0,file.Length-6) + "SLDDRW";
				ext = ".SLDDRW";
			}

			switch (ext.ToUpper())
			{
				case ".SLDPRT":
				// Any extension not listed is opened as a part; the match ignores case.
				default:
					type = (int)swDocumentTypes_e.swDocPART;
					break;
				case ".SLDASM":
					type = (int)swDocumentTypes_e.swDocASSEMBLY;
					break;
				case ".SLDDRW":
					type = (int)swDocumentTypes_e.swDocDRAWING;
					break;
			}
			// Opens silently with the document type chosen above. When opening fails, the result
			// codes stay in iErrors and iWarnings for CurrentErrors.
			ModelDoc2 swModelTest = swApp.OpenDoc6(file, type, (int)swOpenDocOptions_e.swOpenDocOptions_Silent, "", ref iErrors, ref iWarnings);
			if (swModelTest == null)
			{
				return false;
			}
			// The document is opened and then explicitly activated, so the ActiveDoc read below
			// returns this file rather than whatever was in front before.
			swApp.ActivateDoc2(file, false, ref iErrors);
			swModel = (ModelDoc2)swApp.ActiveDoc;
			swModelPathName = swModel.GetPathName();
			return true;
		}

		/// <summary>
		/// Save the current model in the active config to the given format
		/// </summary>
		/// <param name="format">The format to save the model in</param>
		private void SaveModelAs(ModelSaveFormat format)
		{
			string name = System.IO.Path.GetFileNameWithoutExtension(swModelPathName);
			progress.SetTask("Saving Model");
			// The format name is also the name of the subfolder under saveAsPath, e.g. saveAsPath
			// + "STEP\" + name + ".step".
			string folder = format.ToString();
			// Ignores case, so ".sldasm" and ".SLDASM" both pick the assembly extensions in the
			// switch.
			bool assembly = string.Compare(".SLDASM", Path.GetExtension(swModelPathName), true) == 0;
			string ext = "";
			switch (format)
			{
				case ModelSaveFormat.ACIS:
					ext = ".sat";
					break;
				case ModelSaveFormat.Catia:
					ext = ".cgr";
					break;
				case ModelSaveFormat.eDrawing:
					if (assembly)
					{
						ext = ".easm";
					}
					else
					{
						ext = ".eprt";
					}
					break;
				case ModelSaveFormat.FormTool:
					if (assembly)
					{
						// A form tool exists only for parts, so an assembly gets no extension and
						// the method returns before saving anything.
						ext = "";
					}
					else
					{
						ext = ".sldftp";
					}
					break;
				case ModelSaveFormat.HOOPS:
					ext = ".hsf";
					break;
				case ModelSaveFormat.IGES:
					ext = ".igs";
					break;
				case ModelSaveFormat.Illustrator:
					ext = ".ai";
					break;
				case ModelSaveFormat.JPEG:
					ext = ".jpg";
					break;
				case ModelSaveFormat.Parasolid:
					ext = ".x_t";
					break;
				case ModelSaveFormat.ParasolidBinary:
					ext = ".x_b";
					break;
				case ModelSaveFormat.PDF:
					ext = ".pdf";
					break;
				case ModelSaveFormat.Photoshop:
					ext = ".psd";
					break;
				case ModelSaveFormat.ProE:
					if (assembly)
					{
						ext = ".asm";
					}
					else
					{
						ext = ".prt";
					}
					break;
				case ModelSaveFormat.STEP:
					ext = ".step";
					break;
				case ModelSaveFormat.STL:
					ext = ".stl";
					break;
				case ModelSaveFormat.Template:
					if (assembly)
					{
						ext = ".asmdot";
					}
					else
					{
						ext = ".prtdot";
					}
					break;
				case ModelSaveFormat.ThreeDXML:
					ext = ".3dxml";
					break;
				case ModelSaveFormat.Tif:
					ext = ".tif";
					break;
				case ModelSaveFormat.Universal3D:
					ext = ".u3d";
					break;
				case ModelSaveFormat.VDAFS:
					ext = ".vda";
					break;
				case ModelSaveFormat.VRML:
					ext = ".wrl";
					break;
				case ModelSaveFormat.XAML:
					ext = ".xaml";
					break;
			}
			// Also catches formats with no case in the switch, which are skipped without any
			// progress entry.
			if (ext == string.Empty) { return; }

			ExportPdfData exportData = null;
			// Export data is requested only for 3D PDF on versions after 2007. In every other case
			// a null is passed, which selects the plain save.
			if (format == ModelSaveFormat.PDF && saveAsSettings.SaveAs3DPDF && swVersion > 2007)
			{
				exportData = (ExportPdfData)swApp.GetExportFileData((int)swExportDataFileType_e.swExportPdfData);
				exportData.ExportAs3D = saveAsSettings.SaveAs3DPDF;
			}

			if (saveAsSettings.ConfigSave == Functions.SaveAsConfigs.Active)
			{
				progress.SetTask("Saving active configuration");
				// Only versions 2007 and 2008 are handled; for any other swVersion no file is
				// written and no progress entry is added.
				if (swVersion == 2007)
				{
					SaveActiveConfig(folder, name, ext, format);
				}
				else if (swVersion == 2008)
				{
					SaveActiveConfig(folder, name, ext, format, exportData);
				}
			}
			else //we need to get all configurations
			{
				// Remembers the active configuration so that it can be shown again once the
				// configurations have been saved.
				Configuration activeconfig = swModel.ConfigurationManager.ActiveConfiguration;
				string[] configurations = (string[])swModel.GetConfigurationNames();
				if (saveAsSettings.ConfigSave == Functions.SaveAsConfigs.First)
				{
					// Takes the first name from GetConfigurationNames; this is not necessarily the
					// configuration that was active.
					swModel.ShowConfiguration2(configurations[0]);
					progress.SetTask("Saving first configuration (" + configurations[0] + ")");
					if (swVersion == 2007)
					{
						// On 2007 the file name has no configuration suffix, so with All every
						// configuration writes to the same path.
						SaveActiveConfig(folder, name, ext, format);
					}
					else if (swVersion == 2008)
					{
						// On 2008 the configuration name is appended, e.g. "bracket_Default.step",
						// so each configuration gets its own file.
						SaveActiveConfig(folder, name + "_" + configurations[0], ext, format, exportData);
					}
				}
				else if (saveAsSettings.ConfigSave == Functions.SaveAsConfigs.All)
				{
					foreach (string config in configurations)
					{
						swModel.ShowConfiguration2(config);
						progress.SetTask("Saving configuration (" + config + ")");
						if (swVersion == 2007)
						{
							SaveActiveConfig(folder, name, ext, format);
						}
						else if (swVersion == 2008)
						{
							SaveActiveConfig(folder, name + "_" + config, ext, format, exportData);
						}
					}
				}
				// Restores the configuration shown before saving. Without this, later steps would
				// run on the last configuration saved.
				swModel.ShowConfiguration2(activeconfig.Name);
			}
		}
		private void SaveActiveConfig(string folder, string name, string ext, ModelSaveFormat format, object exportData)
		{
			// Chooses the save call by swVersion: 2007 saves without export data and 2008 passes
			// it. Any other version leaves success false and logs a failure.
			bool success = false;
			if (swVersion == 2007)
			{
				// Uses the model overload of SaveAsFormat, which copies the model to the new path.
				success = SaveAsFormat(ref swModel, saveAsPath + folder + @"\" + name + ext, format);
			}
			else if (swVersion == 2008)
			{
				success = SaveAsFormat(ref swModel, saveAsPath + folder + @"\" + name + ext, format, exportData);
			}
			if (!success)
			{
				// The failure message carries the SolidWorks codes left by the save call, through
				// CurrentErrors.
				progress.Add(ProgressItem.Type.Fail, "Saving Model", "Problems saving " + folder + ": " + name + CurrentErrors());
			}
			else
			{
				progress.Add(ProgressItem.Type.Success, "Saving Model", "Saved " + name + " as " + format.ToString());
			}
		}
		private void SaveActiveConfig(string folder, string name, string ext, ModelSaveFormat format)
		{
			// Passes null export data, which keeps the 2008 branch on the same save path as a
			// plain save.
			SaveActiveConfig(folder, name, ext, format, null);
		}
		/// <summary>
		/// Save the drawing as the given format
		/// </summary>
		/// <param name="format">Format to save drawing to</param>
		private void SaveDrawingAs(DrawingSaveFormat format)
		{
			DrawingDoc swDraw = (DrawingDoc)swModel;
			bool prevDXF = false;
			bool prevDetail = false;
			string name = System.IO.Path.GetFileNameWithoutExtension(swModelPathName);

			if (format == DrawingSaveFormat.DXF)
			{
				// DXF export changes two user preferences. The earlier values are stored here and
				// written back after the loop so that the user's settings survive the batch.
				prevDXF = swApp.GetUserPreferenceToggle((int)swUserPreferenceToggle_e.swSaveAsCurrentVersion);
				swApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swSaveAsCurrentVersion, true);
				prevDetail = swApp.GetUserPreferenceToggle((int)swUserPreferenceToggle_e.swShowDetailingTableDialog);
				swApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swShowDetailingTableDialog, true);
			}
			
			progress.SetTask("Saving Drawing");
			string[] sheets = (string[])swDraw.GetSheetNames();

			int start;
			int end;
			if (saveAsSettings.SaveRange)
			{
				start = saveAsSettings.SaveRangeFrom;
				// SaveRangeFrom and SaveRangeTo count from 1. With From=2, To=10 and four sheets,
				// end becomes 4 and i runs 1 to 3, which saves sheets 2, 3 and 4.
				end = Math.Min(saveAsSettings.SaveRangeTo, sheets.Length); //incase user enters bad end number
			}
			else
			{
				start = 1;
				end = sheets.Length;
			}
			
			for (int i = start - 1; i < end; i++)
			{
				// When the list is in use, sheets whose names fail SheetMatch are logged as
				// skipped and not exported.
				if (saveAsSettings.UseBlackWhiteList && !SheetMatch(sheets[i], saveAsSettings.BlackWhiteList, saveAsSettings.BlackListMode))
				{
					progress.Add(ProgressItem.Type.Information, "Saving Drawing", "Skipped sheet (" + sheets[i] + ") in " + swModelPathName);
					continue;
				}
				progress.SetDescription("Activating sheet " + sheets[i]);
				// Each sheet is activated and zoomed before saving because the export writes the
				// current sheet.
				swDraw.ActivateSheet(sheets[i]);
				ZoomToFit();
				string folder = format.ToString();
				string ext = "";
				switch (format)
				{
					case DrawingSaveFormat.DetachedDrawing:
						ext = ".slddrw";
						break;
					case DrawingSaveFormat.DWG:
						ext = ".dwg";
						break;
					case DrawingSaveFormat.DXF:
						ext = ".dxf";
						break;
					case DrawingSaveFormat.eDrawing:
						ext = ".edrw";
						break;
					case DrawingSaveFormat.Illustrator:
						ext = ".ai";
						break;
					case DrawingSaveFormat.JPEG:
						ext = ".jpg";
						break;
					case DrawingSaveFormat.PDF:
						ext = ".pdf";
						break;
					case DrawingSaveFormat.Photoshop:
						ext = ".psd";
						break;
					case DrawingSaveFormat.Tif:
						ext = ".tif";
						break;
				}

				bool success = false;
				if (swVersion == 2007)
				{
					// Each sheet writes its own file, e.g. saveAsPath + "PDF\" + "frame -
					// Sheet1.pdf".
					success = SaveAsFormat(ref swModel, saveAsPath + folder + @"\" + name + " - " + sheets[i] + ext, format);
				}
				else if (swVersion == 2008)
				{
					ExportPdfData exportData = null;
					if (format == DrawingSaveFormat.PDF)
					{
						exportData = (ExportPdfData)swApp.GetExportFileData((int)swExportDataFileType_e.swExportPdfData);
						// On 2008 a PDF is limited to the current sheet; without this each file
						// could hold every sheet.
						exportData.SetSheets((int)swExportDataSheetsToExport_e.swExportData_ExportCurrentSheet, null);
					}
					success = SaveAsFormat(ref swModel, saveAsPath + folder + @"\" + name + " - " + sheets[i] + ext, format, exportData);
				}
				if (!success)
				{
					progress.Add(ProgressItem.Type.Fail, "Saving Drawing", "Problems saving " + folder + ": " + name + " (" + sheets[i] + ")" + CurrentErrors());
				}
				else
				{
					progress.Add(ProgressItem.Type.Success, "Saving Drawing", "Saved " + name + " (" + sheets[i] + ") as " + format.ToString());
				}
			}
			// Reactivates the first sheet, and the DXF preferences are restored after that, so the
			// drawing is left as it was opened.
			swDraw.ActivateSheet(sheets[0]);
			if (format == DrawingSaveFormat.DXF)
			{
				swApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swSaveAsCurrentVersion, prevDXF);
				swApp.SetUserPreferenceToggle((int)swUserPreferenceToggle_e.swShowDetailingTableDialog, prevDetail);
			}
		}
		private bool SaveAsFormat(ref ModelDoc2 model, string path, DrawingSaveFormat format, object exportData)
		{
			progress.SetDescription("Saving as " + format.ToString());
			string dir = Path.GetDirectoryName(path);
			// Removes the characters matched by the pattern from the file name only, e.g.
			// "Rev?A.pdf" becomes "RevA.pdf". The directory part is kept as given.
			string file = Regex.Replace(Path.GetFileName(path),@"[\\\/:\*\?""<>|]+","");
			if (!Directory.Exists(dir))
			{
				// Creates the format subfolder on first use, so later saves into it find it
				// already there.
				Directory.CreateDirectory(dir);
			}
			int version = (int)swSaveAsVersion_e.swSaveAsCurrentVersion;
			int options = (int)swSaveAsOptions_e.swSaveAsOptions_Silent;
			// A detached drawing needs both the version flag and the option flag combined into the
			// values.
			if (format == DrawingSaveFormat.DetachedDrawing)
			{
				version |= (int)swSaveAsVersion_e.swSaveAsDetachedDrawing;
				options |= (int)swSaveAsOptions_e.swSaveAsOptions_DetachedDrawing;
			}
			// Uses Extension.SaveAs, the overload that takes export data such as the single-sheet
			// PDF settings.
			bool success = model.Extension.SaveAs(dir + @"\" + file, version, options, exportData, ref iErrors, ref iWarnings);
			// Runs even when the save fails, so later steps always find the processed document
			// active.
			CheckFirstFileIsActive();
			return success;
		}
		private bool SaveAsFormat(ref ModelDoc2 model, string path, ModelSaveFormat format, object exportData)
		{
			progress.SetDescription("Saving as " + format.ToString());
			string dir = Path.GetDirectoryName(path);
			string file = Regex.Replace(Path.GetFileName(path), @"[\\\/:\*\?""<>|]+", "");
			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
			int version = (int)swSaveAsVersion_e.swSaveAsCurrentVersion;
			int options = (int)swSaveAsOptions_e.swSaveAsOptions_Silent;
			if (format == ModelSaveFormat.ProE)
			{
				// Pro/E output adds its format flag to the version value, not to the options.
				version |= (int)swSaveAsVersion_e.swSaveAsFormatProE;
			}
			bool success = model.Extension.SaveAs(dir + @"\" + file, version, options, exportData, ref iErrors, ref iWarnings);
			CheckFirstFileIsActive();
			return success;
		}
		private bool SaveAsFormat(ref ModelDoc2 model, string path, DrawingSaveFormat format)
		{
			progress.SetDescription("Saving as " + format.ToString());
			string dir = Path.GetDirectoryName(path);
			string file = Regex.Replace(Path.GetFileName(path), @"[\\\/:\*\?""<>|]+", "");
			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
			int version = (int)swSaveAsVersion_e.swSaveAsCurrentVersion;
			int options = (int)swSaveAsOptions_e.swSaveAsOptions_Silent;
			if (format == DrawingSaveFormat.DetachedDrawing)
			{
				version |= (int)swSaveAsVersion_e.swSaveAsDetachedDrawing;
				options |= (int)swSaveAsOptions_e.swSaveAsOptions_DetachedDrawing;
			}
			// Uses SaveAs4, which takes no export data; this is the 2007 path for drawings.
			bool success = model.SaveAs4(dir + @"\" + file, version, options, ref iErrors, ref iWarnings);
			CheckFirstFileIsActive();
			return success;
		}
		/// <summary>
		/// Save the model in the given format, writing files to 'path'
		/// </summary>
		/// <param name="path">The location</param>
		/// <param name="format">The format</param>
		private bool SaveAsFormat(ref ModelDoc2 model, string path, ModelSaveFormat format)
		{
			progress.SetDescription("Saving as " + format.ToString());
			string dir = Path.GetDirectoryName(path);
			string file = Regex.Replace(Path.GetFileName(path), @"[\\\/:\*\?""<>|]+", "");
			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
			int version = (int)swSaveAsVersion_e.swSaveAsCurrentVersion;
			// Unlike the other overloads it adds the Copy option, so the model is written to the
			// new path as a copy.
			int options = (int)swSaveAsOptions_e.swSaveAsOptions_Silent | (int)swSaveAsOptions_e.swSaveAsOptions_Copy;
			if (format == ModelSaveFormat.ProE)
			{
				version |= (int)swSaveAsVersion_e.swSaveAsFormatProE;
			}
			bool success = model.SaveAs4(dir + @"\" + file, version, options, ref iErrors, ref iWarnings);
			CheckFirstFileIsActive();
			return success;
		}

		/// <summary>
		/// Saves the active document using silent settings
		/// </summary>
		/// <param name="close">Whether to close the file or not</param>
		/// <returns>true on success</returns>
		private bool SaveFile(bool close)
		{
			// Saves silently to the document's own path. The result codes are left in iErrors and
			// iWarnings.
			bool success = swModel.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref iErrors, ref iWarnings);
			// Closes the document even when the save failed, but still returns the save result.
			if (close) { CloseFile(); }
			return success;
		}
		/// <summary>
		/// Closes the active model
		/// </summary>
		private void CloseFile()
		{
			// Closes by the stored path, so swModelPathName must still name the processed
			// document.
			swApp.CloseDoc(swModelPathName);
			//Fill current model again
			swModel = (ModelDoc2)swApp.ActiveDoc;
			// When no document remains open, swModel becomes null and swModelPathName keeps the
			// path of the closed file.
			if (swModel != null)
				swModelPathName = swModel.GetPathName();
		}
		/// <summary>
		/// Update the template and orientation for the defined sheets in a drawing
		/// </summary>
		private void UpdateDrawingTemplate()
		{
			progress.SetTask("Updating Drawing Templates");
			DrawingDoc swDraw = (DrawingDoc)swModel;
			string[] sheets = (string[])swDraw.GetSheetNames();
			int start;
			int end;
			if (templateSettings.UpdateRange)
			{
				start = templateSettings.UpdateRangeFrom;
				// Same 1-based range rule as for saving sheets; an end past the last sheet is cut
				// to the sheet count.
				end = Math.Min(templateSettings.UpdateRangeTo, sheets.Length); //incase user enters bad end number
			}
			else
			{
				start = 1;
				end = sheets.Length;
			}

			for (int i = start - 1; i < end; i++)
			{
				if (templateSettings.UseBlackWhiteList && !SheetMatch(sheets[i], templateSettings.BlackWhiteList, templateSettings.BlackListMode))
				{
					progress.Add(ProgressItem.Type.Information, "Updating Drawing Template", "Skipped sheet (" + sheets[i] + ") in " + swModelPathName);
					continue;
				}
				progress.SetDescription("Activating sheet " + sheets[i]);
				swDraw.ActivateSheet(sheets[i]);
				Sheet s = (Sheet)swDraw.GetCurrentSheet();
				// Indexes used below: [0] paper size, [1] template size, [2] and [3] the scale
				// values, [4] the first-angle flag, [5] width and [6] height.
				double[] properties = (double[])s.GetProperties();
				string name = s.GetName();
				string template = s.GetTemplateName();
				if (templateSettings.OverrideTemplate)
				{
					// The override takes precedence, so the edit list is applied only when no
					// override is set.
					template = templateSettings.TemplatePath; //override the path with the specified path
				}
				else if (templateSettings.UseEditList)
				{
					EditTemplatePath(ref template);
				}
				progress.SetDescription("Updating and rebuilding");
				swDraw.AutomaticViewUpdate = true;
				// A missing template is logged as a failure for that sheet and the sheet is left
				// unchanged, but it is still rebuilt below.
				if (!File.Exists(template))
				{
					progress.Add(ProgressItem.Type.Fail, "Updating Drawing Template", "The template of the drawing sheet " + sheets[i] + " no longer exists: " + template);
				}
				else
				{
					progress.SetDescription("Reloading template " + (templateSettings.OverrideTemplate ? "with override " : "") + template);
					int papersize = (int)properties[0];
					int templatesize = (int)properties[1];
					double width = properties[5];
					double height = properties[6];
					// The sheet is first switched to a user-defined size with no template, then
					// set up again with its own size and scale values and the template path, so
					// the template is applied afresh.
					swDraw.SetupSheet4(name, (int)swDwgPaperSizes_e.swDwgPapersUserDefined, (int)swDwgTemplates_e.swDwgTemplateNone, 1, 1, false, "", width, height, "Default");
					// Any nonzero value in properties[4] becomes true for the first-angle flag.
					swDraw.SetupSheet4(name, papersize, templatesize, properties[2], properties[3], Convert.ToBoolean(properties[4]), template, width, height, "Default");
				}
				swModel.ForceRebuild3(false);
			}
			progress.SetDescription("Activating first sheet " + sheets[0]);
			swDraw.ActivateSheet(sheets[0]);
			progress.Add(ProgressItem.Type.Success, "Updating Drawing Templates", "Updated drawing " + System.IO.Path.GetFileName(swModelPathName));
		}

		/// <summary>
		/// Edit the given template path using the Edit List values
		/// </summary>
		/// <param name="template">Path to be edited</param>
		private void EditTemplatePath(ref string template)
		{
			//Edit the template path if required
			foreach (string edit in templateSettings.EditList)
			{
				// Each entry holds the old text and the new text separated by '>'. The old text is
				// escaped, so it is matched literally and case is ignored.
				string[] edits = edit.Split('>');
				// Entries apply in list order to the result of the previous entry; e.g.
				// "C:\Old>D:\New" turns "c:\old\A4.drwdot" into "D:\New\A4.drwdot".
				template = Regex.Replace(template, Regex.Escape(edits[0]), edits[1], RegexOptions.IgnoreCase);
			}
			// This success entry is added after the loop whatever the list holds, including an
			// empty list.
			progress.Add(ProgressItem.Type.Success, "Edit Template Path", "Edited template path based on Edit List");
		}

		/// <summary>
		/// Executes the custom property rules for the selected rules on the current swModel
		/// </summary>
		private void SetCustomProperties()
		{
			progress.SetTask("Setting custom properties");

			foreach (string rulename in selectedRules)
			{
				string location = "";
				// Library parts count as parts. Any other extension leaves location empty, so no
				// rule will match and the rule is skipped.
				switch (Functions.GetExtension(swModelPathName))
				{
					case Functions.SWExtensions.Part:
					case Functions.SWExtensions.LibraryPart:
						location = "Part";
						break;
					case Functions.SWExtensions.Assembly:
						location = "Assembly";
						break;
					case Functions.SWExtensions.Drawing:
						location = "Drawing";
						break;
				}
				CustomPropertyRule rule = customPropertyRules.GetRule(rulename);
				bool match = false;
				// Same comparison as RulesActOn: the comma-separated parts are not trimmed, and
				// case is ignored.
				foreach (string action in rule.ActOnOptions.Split(','))
				{
					if (string.Compare(action, location, true) == 0)
					{
						match = true;
						break;
					}
				}
				if (!match)
				{
					continue;
				}
				// The set-in targets are matched exactly, and they are not exclusive: one rule can
				// write to the active configuration, every configuration and the file-level
				// properties in one pass.
				List<string> setInOptions = new List<string>(rule.SetInOptions.Split(','));
				int fieldtype = 0;
				// A blank PropertyType leaves fieldtype at 0. Otherwise the name is parsed to its
				// enum value and mapped by GetNewFieldType.
				if (rule.PropertyType.Trim() != string.Empty)
				{
					fieldtype = GetNewFieldType((int)Enum.Parse(typeof(Functions.CustomRulePropertyType), rule.PropertyType));
				}
				
				// The rule's Action text must name a CustomRuleActions member exactly, because
				// this Enum.Parse does not ignore case.
				Functions.CustomRuleActions ruleAction = (Functions.CustomRuleActions)Enum.Parse(typeof(Functions.CustomRuleActions), rule.Action);
				switch (ruleAction)
				{
						case Functions.CustomRuleActions.Add:
							{
								if (setInOptions.Contains("Config Property"))
								{
									Configuration config = swModel.ConfigurationManager.ActiveConfiguration;
									CustomPropertyManager custPropMan = null;
									if (config != null)
									{
										custPropMan = config.CustomPropertyManager;
									}
									// For Add and Delete, a missing active configuration still
									// reaches DoCustomProperties, with a null manager and a null
									// config.
									DoCustomProperties(Functions.CustomRuleActions.Add, custPropMan, config, rule, fieldtype);
								}

								if (setInOptions.Contains("All Config Properties"))
								{
									string[] configNames = (string[])swModel.GetConfigurationNames();
									if (configNames != null)
									{
										foreach (string configName in configNames)
										{
											Configuration config = (Configuration)swModel.GetConfigurationByName(configName);
											CustomPropertyManager custPropMan = config.CustomPropertyManager;
											DoCustomProperties(Functions.CustomRuleActions.Add, custPropMan, config, rule, fieldtype);
										}
									}
								}
								if (setInOptions.Contains("Custom Property"))
								{
									// The empty configuration name selects the file-level custom
									// properties, so config is passed as null.
									CustomPropertyManager custPropMan = swModel.Extension.CustomPropertyManager[""];
									Configuration config = null;
									DoCustomProperties(Functions.CustomRuleActions.Add, custPropMan, config, rule, fieldtype);
								}
								break;
							}
						case Functions.CustomRuleActions.Update:
							{
								if (setInOptions.Contains("Config Property"))
								{
									Configuration config = swModel.ConfigurationManager.ActiveConfiguration;
									// Unlike Add and Delete, Update logs a failure and skips the
									// call when there is no active configuration.
									if (config == null)
									{
										progress.Add(ProgressItem.Type.Fail, "Custom Property",  "Failed to get CustomPropertyManager");
									}
									else
									{
										CustomPropertyManager custPropMan = config.CustomPropertyManager;
										DoCustomProperties(Functions.CustomRuleActions.Update, custPropMan, config, rule, fieldtype);
									}
								}

								if (setInOptions.Contains("All Config Properties"))
								{
									string[] configNames = (string[])swModel.GetConfigurationNames();
									if (configNames != null)
									{
										foreach (string configName in configNames)
										{
											Configuration config = (Configuration)swModel.GetConfigurationByName(configName);
											CustomPropertyManager custPropMan = config.CustomPropertyManager;
											DoCustomProperties(Functions.CustomRuleActions.Update, custPropMan, config, rule, fieldtype);
										}
									}
								}
								if (setInOptions.Contains("Custom Property"))
								{
									CustomPropertyManager custPropMan = swModel.Extension.CustomPropertyManager[""];
									Configuration config = null;
									DoCustomProperties(Functions.CustomRuleActions.Update, custPropMan, config, rule, fieldtype);
								}
								break;
							}
						case Functions.CustomRuleActions.Delete:
							{
								if (setInOptions.Contains("Config Property"))
								{
									Configuration config = swModel.ConfigurationManager.ActiveConfiguration;
									CustomPropertyManager custPropMan = null;
									if (config != null)
									{
										custPropMan = config.CustomPropertyManager;
									}
									DoCustomProperties(Functions.CustomRuleActions.Delete, custPropMan, config, rule, fieldtype);
								}

								if (setInOptions.Contains("All Config Properties"))
								{
									string[] configNames = (string[])swModel.GetConfigurationNames();
									if (configNames != null)
									{
										foreach (string configName in configNames)
										{
											Configuration config = (Configuration)swModel.GetConfigurationByName(configName);
											CustomPropertyManager custPropMan = config.CustomPropertyManager;
											DoCustomProperties(Functions.CustomRuleActions.Delete, custPropMan, config, rule, fieldtype);
										}
									}
								}
								if (setInOptions.Contains("Custom Property"))
								{
									CustomPropertyManager custPropMan = swModel.Extension.CustomPropertyManager[""];
									Configuration config = null;
									DoCustomProperties(Functions.CustomRuleActions.Delete, custPropMan, config, rule, fieldtype);
								}
								break;
							}
				}
			}
			// This summary entry is added once per document, after all selected rules, even when
			// no rule matched.
			progress.Add(ProgressItem.Type.Success, "Setting Custom Properties", "Set custom properties " + System.IO.Path.GetFileName(swModelPathName));
		}
	}
}
