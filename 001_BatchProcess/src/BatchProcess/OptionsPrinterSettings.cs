/*
 * Builds a printer-settings dialog with one row per entry of Functions.CPaperSizes, prefilled from
 * Functions.LoadPrinterRegistry. On OK, the rows are read back into a new PrinterSettingsList with
 * the copy count and saved through Functions.SavePrinterRegistry; Cancel closes without saving.
 * The printers and defaults arrays share their indexes with CPaperSizes, which both the
 * constructor and bOK_Click depend on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BatchProcess
{
	public partial class OptionsPrinterSettings : Form
	{
		private ComboBox[] printers;
		private CheckBox[] defaults;

		public OptionsPrinterSettings()
		{
			InitializeComponent();

			List<string> installed = new List<string>();
			foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
				installed.Add(printer);
			PrinterSettingsList settings = Functions.LoadPrinterRegistry();

			// One row a paper size: its name, the printer (listed or typed) and the Default box.
			printers = new ComboBox[Functions.CPaperSizes.Length];
			defaults = new CheckBox[Functions.CPaperSizes.Length];
			for (int i = 0; i < Functions.CPaperSizes.Length; i++)
			{
				string size = Functions.CPaperSizes[i];
				// Rows are 27 pixels apart from a 12-pixel top margin, so row 2 sits at y = 66.
				int y = 12 + i * 27;
				Label label = new Label();
				label.AutoSize = true;
				label.Location = new Point(12, y + 3);
				label.Name = "lPaperSize_" + size;
				label.Text = size;
				printers[i] = new ComboBox();
				printers[i].Items.AddRange(installed.ToArray());
				printers[i].Location = new Point(60, y);
				printers[i].Name = "cbPrinter_" + size;
				printers[i].Size = new Size(250, 21);
				defaults[i] = new CheckBox();
				defaults[i].AutoSize = true;
				defaults[i].Location = new Point(320, y + 2);
				defaults[i].Name = "cbDefault_" + size;
				defaults[i].Text = "Default";
				PrinterSettingItem item = settings[size];
				// With no stored item for this size, the row stays blank and unchecked.
				if (item != null)
				{
					printers[i].Text = item.Printer;
					defaults[i].Checked = item.Default;
				}
				this.Controls.Add(label);
				this.Controls.Add(printers[i]);
				this.Controls.Add(defaults[i]);
			}
			// The stored count must fall within the designer's 1 to 999 range, since NumericUpDown
			// rejects values outside it.
			nudCopies.Value = settings.Copies;
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			PrinterSettingItem[] items = new PrinterSettingItem[Functions.CPaperSizes.Length];
			for (int i = 0; i < items.Length; i++)
			{
				items[i] = new PrinterSettingItem();
				items[i].PaperSize = Functions.CPaperSizes[i];
				// An empty box is saved as null, meaning no printer for that size.
				items[i].Printer = printers[i].Text == String.Empty ? null : printers[i].Text;
				items[i].Default = defaults[i].Checked;
			}
			PrinterSettingsList settings = new PrinterSettingsList(items);
			settings.Copies = (int)nudCopies.Value;
			Functions.SavePrinterRegistry(settings);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void bCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
