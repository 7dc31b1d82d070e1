/*
 * Shows the program's stored settings in a tabbed dialog and writes them back when it closes. The
 * constructor loads each settings group through Functions and copies its values into the controls.
 * The list helpers move strings between arrays and list boxes. SaveSettings reads every control
 * back into the same settings objects and saves each group, and it runs only from the OK and
 * printer-settings buttons. Custom property rules are kept in customPropertyRules: they are
 * changed there first and then shown again in dgRules.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BatchProcess
{
	public partial class OptionsForm : Form
	{
		/// <summary>
		/// Loaded in the constructor and kept so that SaveSettings can write the control values
		/// back into the same objects before saving them.
		/// </summary>
		private GeneralSettings generalSettings;
		private ProtectedSettings protectedSettings;
		private PrintSettings printSettings;
		private SaveAsSettings saveAsSettings;
		private TemplateSettings templateSettings;
		private CustomPropertyRulesList customPropertyRules;

		public OptionsForm()
		{
			InitializeComponent();

			// The rule Action and Property Type boxes list the enum member names, with the first
			// one selected, so their Text passed to customPropertyRules.Add starts as one of these
			// names.
			cbRuleAction.Items.AddRange(Enum.GetNames(typeof(Functions.CustomRuleActions)));
			cbRuleAction.SelectedIndex = 0;
			cbRulePropertyType.Items.AddRange(Enum.GetNames(typeof(Functions.CustomRulePropertyType)));
			cbRulePropertyType.SelectedIndex = 0;

			generalSettings = Functions.LoadGeneralRegistry();
			cbModelsZoomToFit.Checked = generalSettings.ModelsZoomToFit;
			cbDrawingsZoomToFit.Checked = generalSettings.DrawingsZoomToFit;
			cbLimitModelListFiles.Checked = generalSettings.LimitModelListFiles;
			nudModelListFilesLimit.Value = generalSettings.ModelListFilesLimit;
			cbAutomaticallyFindDrawings.Checked = generalSettings.AutomaticallyFindDrawings;
			Fill(lbCustomFields, generalSettings.CustomPropertiesList);

			protectedSettings = Functions.LoadProtectedRegistry();
			Fill(lbProtectedPaths, protectedSettings.ProtectedPaths);
			Fill(lbProtectedFiles, protectedSettings.ProtectedFiles);

			printSettings = Functions.LoadPrintRegistry();
			cbPrintRange.Checked = printSettings.PrintRange;
			// A stored From value of 0 or less is shown as 1. The To value is copied as it is
			// stored.
			nudPrintRangeFrom.Value = Math.Max(1, printSettings.PrintRangeFrom);
			nudPrintRangeTo.Value = printSettings.PrintRangeTo;
			cbPrintUseBlackWhiteList.Checked = printSettings.UseBlackWhiteList;
			cbPrintBlackListMode.Checked = printSettings.BlackListMode;
			Fill(lbPrintBlackWhiteList, printSettings.BlackWhiteList);

			saveAsSettings = Functions.LoadSaveAsRegistry();
			cbSaveRange.Checked = saveAsSettings.SaveRange;
			nudSaveRangeFrom.Value = Math.Max(1, saveAsSettings.SaveRangeFrom);
			nudSaveRangeTo.Value = saveAsSettings.SaveRangeTo;
			cbSaveAsUseBlackWhiteList.Checked = saveAsSettings.UseBlackWhiteList;
			cbSaveAsBlackListMode.Checked = saveAsSettings.BlackListMode;
			Fill(lbSaveAsBlackWhiteList, saveAsSettings.BlackWhiteList);
			rbSaveLocationIndividualFolders.Checked = saveAsSettings.SaveLocation == Functions.SaveAsLocations.IndividualFolders;
			rbSaveLocationSpecify.Checked = saveAsSettings.SaveLocation == Functions.SaveAsLocations.Specify;
			// Top Level is checked whenever the stored location is neither IndividualFolders nor
			// Specify, so any other stored value falls back to it. SaveSettings turns this back
			// into TopLevel.
			rbSaveLocationTopLevel.Checked = !rbSaveLocationIndividualFolders.Checked && !rbSaveLocationSpecify.Checked;
			cbSaveAs3DPDF.Checked = saveAsSettings.SaveAs3DPDF;
			rbConfigSaveFirst.Checked = saveAsSettings.ConfigSave == Functions.SaveAsConfigs.First;
			rbConfigSaveAll.Checked = saveAsSettings.ConfigSave == Functions.SaveAsConfigs.All;
			// Active is the fallback here in the same way, chosen when the stored value is neither
			// First nor All.
			rbConfigSaveActive.Checked = !rbConfigSaveFirst.Checked && !rbConfigSaveAll.Checked;

			templateSettings = Functions.LoadTemplateRegistry();
			cbUpdateRange.Checked = templateSettings.UpdateRange;
			nudUpdateRangeFrom.Value = Math.Max(1, templateSettings.UpdateRangeFrom);
			nudUpdateRangeTo.Value = templateSettings.UpdateRangeTo;
			cbTemplateUseBlackWhiteList.Checked = templateSettings.UseBlackWhiteList;
			cbTemplateBlackListMode.Checked = templateSettings.BlackListMode;
			Fill(lbTemplateBlackWhiteList, templateSettings.BlackWhiteList);
			cbUseEditList.Checked = templateSettings.UseEditList;
			Fill(lbTemplateEditList, templateSettings.EditList);
			cbOverrideTemplate.Checked = templateSettings.OverrideTemplate;
			tbTemplatePath.Text = templateSettings.TemplatePath;

			customPropertyRules = Functions.LoadCustomPropertyRules();
			// The loaded rules are shown in dgRules through Sync, the same call bDeleteRule_Click
			// uses to refresh the grid.
			customPropertyRules.Sync(dgRules);
		}

		/// <summary>
		/// Index into tabControl1's tab pages, so a caller can open the dialog on a given tab.
		/// </summary>
		public void SelectTab(int tab)
		{
			tabControl1.SelectedIndex = tab;
		}

		/// <summary>
		/// A null array leaves the list box empty. After a save, Items returns an empty array for
		/// that list, not null.
		/// </summary>
		private static void Fill(ListBox listBox, string[] items)
		{
			if (items != null)
				listBox.Items.AddRange(items);
		}

		/// <summary>
		/// Copies the entries in their displayed order. An empty list box gives a zero-length
		/// array.
		/// </summary>
		private static string[] Items(ListBox listBox)
		{
			string[] items = new string[listBox.Items.Count];
			listBox.Items.CopyTo(items, 0);
			return items;
		}

		/// <summary>
		/// The input prompt is placed at the screen position of the button's top-left corner. A
		/// null result adds nothing.
		/// </summary>
		private static void AddInput(ListBox listBox, Control button)
		{
			string input = Functions.GetInput(button.PointToScreen(Point.Empty));
			if (input != null)
				listBox.Items.Add(input);
		}

		/// <summary>
		/// Works from the last selected index back to the first, because each removal shifts the
		/// items after it. With items 1 and 3 selected, removing 3 first leaves index 1 still
		/// pointing at the right item. Going forward, removing 1 first would make index 3 point at
		/// the old item 4.
		/// </summary>
		private static void RemoveSelected(ListBox listBox)
		{
			for (int i = listBox.SelectedIndices.Count - 1; i >= 0; i--)
				listBox.Items.RemoveAt(listBox.SelectedIndices[i]);
		}

		/// <summary>
		/// Every group is rebuilt from the controls and saved, whether or not it was changed. A
		/// group is written before the next one is read.
		/// </summary>
		private void SaveSettings()
		{
			generalSettings.ModelsZoomToFit = cbModelsZoomToFit.Checked;
			generalSettings.DrawingsZoomToFit = cbDrawingsZoomToFit.Checked;
			generalSettings.LimitModelListFiles = cbLimitModelListFiles.Checked;
			generalSettings.ModelListFilesLimit = (int)nudModelListFilesLimit.Value;
			generalSettings.AutomaticallyFindDrawings = cbAutomaticallyFindDrawings.Checked;
			generalSettings.CustomPropertiesList = Items(lbCustomFields);
			Functions.SaveGeneralRegistry(generalSettings);

			// The protected lists are saved as a new ProtectedSettings built from the two list
			// boxes, not through the object loaded in the constructor.
			Functions.SaveProtectedRegistry(new ProtectedSettings(Items(lbProtectedPaths), Items(lbProtectedFiles)));

			printSettings.PrintRange = cbPrintRange.Checked;
			printSettings.PrintRangeFrom = (int)nudPrintRangeFrom.Value;
			printSettings.PrintRangeTo = (int)nudPrintRangeTo.Value;
			printSettings.UseBlackWhiteList = cbPrintUseBlackWhiteList.Checked;
			printSettings.BlackListMode = cbPrintBlackListMode.Checked;
			printSettings.BlackWhiteList = Items(lbPrintBlackWhiteList);
			Functions.SavePrintRegistry(printSettings);

			saveAsSettings.SaveRange = cbSaveRange.Checked;
			saveAsSettings.SaveRangeFrom = (int)nudSaveRangeFrom.Value;
			saveAsSettings.SaveRangeTo = (int)nudSaveRangeTo.Value;
			saveAsSettings.UseBlackWhiteList = cbSaveAsUseBlackWhiteList.Checked;
			saveAsSettings.BlackListMode = cbSaveAsBlackListMode.Checked;
			saveAsSettings.BlackWhiteList = Items(lbSaveAsBlackWhiteList);
			// Radio buttons are checked in order, so IndividualFolders wins, then Specify, and
			// TopLevel is used when neither is checked.
			saveAsSettings.SaveLocation = rbSaveLocationIndividualFolders.Checked ? Functions.SaveAsLocations.IndividualFolders
				: rbSaveLocationSpecify.Checked ? Functions.SaveAsLocations.Specify : Functions.SaveAsLocations.TopLevel;
			saveAsSettings.SaveAs3DPDF = cbSaveAs3DPDF.Checked;
			saveAsSettings.ConfigSave = rbConfigSaveFirst.Checked ? Functions.SaveAsConfigs.First
				: rbConfigSaveAll.Checked ? Functions.SaveAsConfigs.All : Functions.SaveAsConfigs.Active;
			Functions.SaveSaveAsRegistry(saveAsSettings);

			templateSettings.UpdateRange = cbUpdateRange.Checked;
			templateSettings.UpdateRangeFrom = (int)nudUpdateRangeFrom.Value;
			templateSettings.UpdateRangeTo = (int)nudUpdateRangeTo.Value;
			templateSettings.UseBlackWhiteList = cbTemplateUseBlackWhiteList.Checked;
			templateSettings.BlackListMode = cbTemplateBlackListMode.Checked;
			templateSettings.BlackWhiteList = Items(lbTemplateBlackWhiteList);
			templateSettings.UseEditList = cbUseEditList.Checked;
			templateSettings.EditList = Items(lbTemplateEditList);
			templateSettings.OverrideTemplate = cbOverrideTemplate.Checked;
			templateSettings.TemplatePath = tbTemplatePath.Text;
			Functions.SaveTemplateRegistry(templateSettings);

			Functions.SaveCustomPropertyRules(customPropertyRules);
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			SaveSettings();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void bCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Saves first, then closes with Retry so the caller can tell this exit apart from OK and
		/// Cancel.
		/// </summary>
		private void bPrinterSettings_Click(object sender, EventArgs e)
		{
			SaveSettings();
			this.DialogResult = DialogResult.Retry;
			this.Close();
		}

		private void bAddCustomField_Click(object sender, EventArgs e)
		{
			AddInput(lbCustomFields, bAddCustomField);
		}

		private void bRemoveCustomField_Click(object sender, EventArgs e)
		{
			RemoveSelected(lbCustomFields);
		}

		private void bAddProtectedPath_Click(object sender, EventArgs e)
		{
			// The false argument is passed on to Functions.GetFolderPath as it stands. A null
			// result adds nothing.
			string path = Functions.GetFolderPath(false);
			if (path != null)
				lbProtectedPaths.Items.Add(path);
		}

		private void bRemoveProtectedPath_Click(object sender, EventArgs e)
		{
			RemoveSelected(lbProtectedPaths);
		}

		private void bAddProtectedFile_Click(object sender, EventArgs e)
		{
			// The chosen file name goes through Functions.GetUNCPath before it is stored. A
			// cancelled dialog adds nothing, and the dialog is disposed in both cases.
			OpenFileDialog dialog = new OpenFileDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
				lbProtectedFiles.Items.Add(Functions.GetUNCPath(dialog.FileName));
			dialog.Dispose();
		}

		private void bRemoveProtectedFile_Click(object sender, EventArgs e)
		{
			RemoveSelected(lbProtectedFiles);
		}

		private void bAddPrintBlackWhite_Click(object sender, EventArgs e)
		{
			AddInput(lbPrintBlackWhiteList, bAddPrintBlackWhite);
		}

		private void bRemovePrintBlackWhite_Click(object sender, EventArgs e)
		{
			RemoveSelected(lbPrintBlackWhiteList);
		}

		private void bAddSaveAsBlackWhite_Click(object sender, EventArgs e)
		{
			AddInput(lbSaveAsBlackWhiteList, bAddSaveAsBlackWhite);
		}

		private void bRemoveSaveAsBlackWhite_Click(object sender, EventArgs e)
		{
			RemoveSelected(lbSaveAsBlackWhiteList);
		}

		private void bAddTemplateBlackWhite_Click(object sender, EventArgs e)
		{
			AddInput(lbTemplateBlackWhiteList, bAddTemplateBlackWhite);
		}

		private void bRemoveTemplateBlackWhite_Click(object sender, EventArgs e)
		{
			RemoveSelected(lbTemplateBlackWhiteList);
		}

		private void bAddTemplateEdit_Click(object sender, EventArgs e)
		{
			AddInput(lbTemplateEditList, bAddTemplateEdit);
		}

		private void bRemoveTemplateEdit_Click(object sender, EventArgs e)
		{
			RemoveSelected(lbTemplateEditList);
		}

		private void cbRuleFieldName_DropDown(object sender, EventArgs e)
		{
			// The field names offered are the custom field names of the General tab as they stand.
			cbRuleFieldName.Items.Clear();
			foreach (object item in lbCustomFields.Items)
				cbRuleFieldName.Items.Add(item);
		}

		private void bAddRule_Click(object sender, EventArgs e)
		{
			// A name that is empty or only whitespace is rejected before any rule is built.
			if (tbRuleName.Text.Trim() == String.Empty)
			{
				MessageBox.Show("Enter a name for the rule.", "Custom Properties", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// The checked boxes become comma-joined lists. For example, Part and Drawing checked
			// gives "Part,Drawing". If none is checked, an empty string is passed.
			List<string> actOn = new List<string>();
			if (cbRuleActOnPart.Checked) actOn.Add("Part");
			if (cbRuleActOnAssembly.Checked) actOn.Add("Assembly");
			if (cbRuleActOnDrawing.Checked) actOn.Add("Drawing");
			List<string> setIn = new List<string>();
			if (cbRuleSetInConfigProperty.Checked) setIn.Add("Config Property");
			if (cbRuleSetInAllConfigProperties.Checked) setIn.Add("All Config Properties");
			if (cbRuleSetInCustomProperty.Checked) setIn.Add("Custom Property");

			// Add returns false when the rule is not added, and the warning reports this as a name
			// already in use. On success only the newest rule is appended to the grid, with no
			// full Sync.
			if (customPropertyRules.Add(tbRuleName.Text, cbRuleAction.Text, cbRuleFieldName.Text, tbRuleNewFieldName.Text,
				tbRuleValue.Text, cbRulePropertyType.Text, String.Join(",", actOn.ToArray()), String.Join(",", setIn.ToArray()),
				cbRuleOverwrite.Checked, tbRuleRegex.Text))
				customPropertyRules.AddNewestItemToGrid(dgRules);
			else
				MessageBox.Show("The rule name \"" + tbRuleName.Text + "\" is already used.", "Custom Properties", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void bDeleteRule_Click(object sender, EventArgs e)
		{
			if (dgRules.SelectedRows.Count > 0)
			{
				// The rule name is read from the first cell of the first selected row, so only one
				// rule is deleted even when several rows are selected. The grid is then rebuilt
				// with Sync.
				customPropertyRules.Delete((string)dgRules.SelectedRows[0].Cells[0].Value);
				customPropertyRules.Sync(dgRules);
			}
		}
	}
}
