/*
 * Drives the options and printer settings dialogs from the main form's menu. It checks what they
 * keep, what Cancel discards, and how saved settings reach the grid and the batch run. Control
 * values are written and read as space-separated text: Set writes such a string into a dialog and
 * State reads it back in the same shape. A test therefore writes through Show and compares against
 * Read. Show reaches the dialog through App.Click's form handler, picks a tab, runs an action and
 * presses a closing button. Run ticks one function box, starts the batch and waits for the
 * progress form to read Finished.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace BatchProcess.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// These are the main-form menu items that open the options dialog and the printer settings
        /// dialog.
        /// </summary>
        const string Opt = "optionsToolStripMenuItem", Printers = "printerSettingsToolStripMenuItem";

        public OptionsTests()
        {
            Ui.ClearAnswers(); // Ui points MONO_REGISTRY_PATH at the tests' registry before the registry is used.
        }

        static Control Ctl(Form f, string name)
        {
            // A name such as lbCustomFields:bAddCustomField is cut at ':' so that only the list
            // box is looked up. Nested controls are searched and the first match is taken, so an
            // unknown name throws.
            return f.Controls.Find(name.Split(':')[0], true)[0];
        }

        /// <summary>
        /// Clicks the button, the replies answering the dialogs it opens.
        /// </summary>
        static void Click(Form f, string button, params object[] replies)
        {
            // The replies are queued before the click so that they are ready for any dialog the
            // click opens.
            Ui.Answer(replies);
            ((Button)Ctl(f, button)).PerformClick();
        }

        static Action<Form> Input(string text)
        {
            // Builds the handler for the input box that a list's Add button opens: it types the
            // text and presses OK.
            return f => { Ctl(f, "tbInput").Text = text; Click(f, "bOK"); };
        }

        /// <summary>
        /// Sets the named controls to the values (split on spaces); a list "lbName:bAddName" is emptied
        /// and given the value through its Add button and the input box.
        /// </summary>
        static void Set(Form f, string names, string values)
        {
            // Values pair with names by position. Names past the last value are left untouched,
            // and no value may contain a space.
            string[] n = names.Split(' '), v = values.Split(' ');
            for (int i = 0; i < v.Length; i++)
            {
                Control c = Ctl(f, n[i]);
                if (c is ListBox)
                {
                    ((ListBox)c).Items.Clear();
                    // The list is cleared first, so it ends up holding just this value, added
                    // through its own Add button.
                    Click(f, n[i].Split(':')[1], Input(v[i]));
                }
                else if (c is CheckBox) ((CheckBox)c).Checked = bool.Parse(v[i]);
                else if (c is RadioButton) ((RadioButton)c).Checked = bool.Parse(v[i]);
                else if (c is NumericUpDown) ((NumericUpDown)c).Value = int.Parse(v[i]);
                else c.Text = v[i];
            }
        }

        /// <summary>
        /// The named controls' values, as Set takes them (a list's items joined by '|').
        /// </summary>
        static string State(Form f, string names)
        {
            // The output mirrors Set's input, for example "True False True 3 False Material". A
            // grid gives its first column joined by '|', and an empty list gives an empty field,
            // so two empty lists read as a single space.
            return string.Join(" ", names.Split(' ').Select(n =>
            {
                Control c = Ctl(f, n);
                return c is ListBox ? string.Join("|", ((ListBox)c).Items.Cast<object>())
                    : c is DataGridView ? string.Join("|", ((DataGridView)c).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value))
                    : c is CheckBox ? ((CheckBox)c).Checked.ToString() : c is RadioButton ? ((RadioButton)c).Checked.ToString()
                    : c is NumericUpDown ? ((NumericUpDown)c).Value.ToString() : c.Text;
            }));
        }

        /// <summary>
        /// Opens the dialog from the menu item, on the tab (if any); the answer acts on it, then the button
        /// closes it, the replies answering the dialogs that opens.
        /// </summary>
        static void Show(MainForm form, string menu, int tab, Action<Form> answer, string button, params object[] replies)
        {
            Action<Form> a = f =>
            {
                // A tab below zero skips tab selection. The printer settings dialog is opened this
                // way.
                if (tab >= 0) ((TabControl)Ctl(f, "tabControl1")).SelectedIndex = tab;
                answer(f);
                Click(f, button, replies);
            };
            App.Click(form, menu, a);
        }

        static string Read(MainForm form, string menu, int tab, string names)
        {
            string state = null;
            // Reading always closes with Cancel, so it never saves anything.
            Show(form, menu, tab, f => state = State(f, names), "bCancel");
            return state;
        }

        /// <summary>
        /// Runs the batch with the function checked and waits for it to finish.
        /// </summary>
        static void Run(MainForm form, string function, params object[] replies)
        {
            Ui.Run(() => App.Get<CheckBox>(form, function).Checked = true);
            // Yes answers the first dialog that the Run click raises, and the caller's replies
            // follow it.
            App.Click(form, "bRun", new object[] { DialogResult.Yes }.Concat(replies).ToArray());
            // The batch may still be running when the click returns. The wait ends once a progress
            // form exists and its lTitle reads Finished.
            Ui.Until(() => App.Get<Form>(form, "progress") != null && App.Get<Label>(App.Get<Form>(form, "progress"), "lTitle").Text == "Finished");
            Ui.Run(() => App.Get<Form>(form, "progress").Dispose());
        }

        [Fact]
        public void TheGeneralTabKeepsItsSettingsOnOkButNotOnCancel()
        {
            // Five plain controls and one list, reached through its Add button, are set and read
            // back with the same string.
            const string general = "cbModelsZoomToFit cbDrawingsZoomToFit cbLimitModelListFiles nudModelListFilesLimit cbAutomaticallyFindDrawings lbCustomFields:bAddCustomField";
            MainForm form = App.Open(App.Doc(App.Folder() + "p.SLDPRT"));
            Show(form, Opt, 0, f => Set(f, general, "True False True 3 False Material"), "bOK");
            Assert.Equal("True False True 3 False Material", Read(form, Opt, 0, general));
            // Changes followed by Cancel leave the values saved by the earlier OK.
            Show(form, Opt, 0, f => Set(f, general, "False True False 5 True Mass"), "bCancel");
            Assert.Equal("True False True 3 False Material", Read(form, Opt, 0, general));
            App.Close(form);
        }

        [Fact]
        public void AProtectedFolderAddedInOptionsTurnsItsFilesRedAndUncheckedOnOk()
        {
            // q sits in another folder, so protecting folder covers p but not q. q is protected as
            // a single file instead.
            string folder = App.Folder(), other = App.Doc(App.Folder() + "q.SLDPRT");
            MainForm form = App.Open(App.Doc(folder + "p.SLDPRT"));
            string dir = folder.TrimEnd('/');
            Show(form, Opt, 1, f =>
            {
                ((ListBox)Ctl(f, "lbProtectedPaths")).Items.Clear();
                ((ListBox)Ctl(f, "lbProtectedFiles")).Items.Clear();
                // The string reply answers the path prompt that each Add button opens.
                Click(f, "bAddProtectedPath", dir);
                Click(f, "bAddProtectedFile", other);
            }, "bOK");
            // After OK the grid is evaluated again: p's row shows its folder in red, and its check
            // box, column 0, is cleared.
            Assert.True(Ui.Run(() => Red(form) && !(bool)App.Grid(form).Rows[0].Cells[0].Value));
            Assert.Equal(dir + " " + other, Read(form, Opt, 1, "lbProtectedPaths lbProtectedFiles"));
            // Removed again, the folder protects nothing.
            Show(form, Opt, 1, f =>
            {
                // Selecting the only item in each list lets the Remove buttons take both out.
                foreach (string list in new[] { "lbProtectedPaths", "lbProtectedFiles" })
                    ((ListBox)Ctl(f, list)).SetSelected(0, true);
                Click(f, "bRemoveProtectedPath");
                Click(f, "bRemoveProtectedFile");
            }, "bOK");
            Assert.False(Ui.Run(() => Red(form)));
            Assert.Equal(" ", Read(form, Opt, 1, "lbProtectedPaths lbProtectedFiles"));
            App.Close(form);
        }

        /// <summary>
        /// Whether the first row's folder shows in red.
        /// </summary>
        static bool Red(MainForm form)
        {
            // Column 3 holds the row's folder.
            DataGridViewCell cell = App.Grid(form).Rows[0].Cells[3];
            // The arguments fit the cell's non-public GetFormattedValue: value, row index, style
            // by ref, two converters and an error context. Because the style is passed by ref, the
            // formatted style is read back from args[2].
            object[] args = { cell.Value, 0, cell.InheritedStyle, null, null, DataGridViewDataErrorContexts.Formatting };
            typeof(DataGridViewCell).GetMethod("GetFormattedValue", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cell, args);
            return ((DataGridViewCellStyle)args[2]).ForeColor == Color.Red;
        }

        [Fact]
        public void ThePrintTabKeepsItsSettingsAndItsPrinterSettingsButtonOpensThePrinterSettings()
        {
            const string print = "cbPrintRange nudPrintRangeFrom nudPrintRangeTo cbPrintUseBlackWhiteList cbPrintBlackListMode lbPrintBlackWhiteList:bAddPrintBlackWhite";
            MainForm form = App.Open(App.Doc(App.Folder() + "p.SLDPRT"));
            // The printer settings button closes this options session and its dialog is cancelled.
            // The recorded title shows that dialog opened, and the print values still read back.
            Show(form, Opt, 2, f => Set(f, print, "True 2 3 True True Sheet9"), "bPrinterSettings", DialogResult.Cancel);
            Assert.Equal("Printer Settings", Ui.Dialogs.Last());
            Assert.Equal("True 2 3 True True Sheet9", Read(form, Opt, 2, print));
            App.Close(form);
        }

        [Fact]
        public void TheSaveAsTabKeepsItsSettings()
        {
            const string saveAs = "cbSaveRange nudSaveRangeFrom nudSaveRangeTo cbSaveAsUseBlackWhiteList cbSaveAsBlackListMode lbSaveAsBlackWhiteList:bAddSaveAsBlackWhite rbSaveLocationSpecify cbSaveAs3DPDF rbConfigSaveAll";
            MainForm form = App.Open(App.Doc(App.Folder() + "p.SLDPRT"));
            // The radio buttons are only set to True, and rbSaveLocationSpecify and
            // rbConfigSaveAll read back True.
            Show(form, Opt, 3, f => Set(f, saveAs, "True 2 4 True False Front True True True"), "bOK");
            Assert.Equal("True 2 4 True False Front True True True", Read(form, Opt, 3, saveAs));
            App.Close(form);
        }

        [Fact]
        public void TheTemplatesTabKeepsItsSettings()
        {
            const string templates = "cbUpdateRange nudUpdateRangeFrom nudUpdateRangeTo cbTemplateUseBlackWhiteList cbTemplateBlackListMode lbTemplateBlackWhiteList:bAddTemplateBlackWhite cbUseEditList lbTemplateEditList:bAddTemplateEdit cbOverrideTemplate tbTemplatePath";
            MainForm form = App.Open(App.Doc(App.Folder() + "p.SLDPRT"));
            // old>new and the template path each go in as one text value, so neither may contain a
            // space.
            Show(form, Opt, 4, f => Set(f, templates, "True 3 5 True True Sheet1 True old>new True /t/a4.drwdot"), "bOK");
            Assert.Equal("True 3 5 True True Sheet1 True old>new True /t/a4.drwdot", Read(form, Opt, 4, templates));
            App.Close(form);
        }

        [Fact]
        public void ARuleAddedInOptionsIsOfferedByTheBatchAndApplied()
        {
            // The rules are reset to an empty list, so the batch offers only the rule added here.
            Functions.SaveCustomPropertyRules(new CustomPropertyRulesList());
            MainForm form = App.Open(App.Doc(App.Folder() + "p.SLDPRT"));
            int rows = 0;
            Show(form, Opt, 5, f =>
            {
                // The rule is named rmat: it adds Material with value Steel as Text, with both
                // boxes ticked.
                Set(f, "tbRuleName cbRuleAction cbRuleFieldName tbRuleValue cbRulePropertyType cbRuleActOnPart cbRuleSetInCustomProperty", "rmat Add Material Steel Text True True");
                Click(f, "bAddRule");
                Click(f, "bAddRule", DialogResult.OK); // refused: the name is used
                // Counted before OK: only the first rmat produced a row.
                rows = ((DataGridView)Ctl(f, "dgRules")).Rows.Count;
            }, "bOK");
            Assert.Equal(1, rows);
            Assert.Equal("rmat", Read(form, Opt, 5, "dgRules"));
            string[] offered = null;
            // The rules dialog shown during the batch gets this handler, which records its items
            // and ticks rmat before OK.
            Run(form, "cbFunctionsCustomProperties", (Action<Form>)(f =>
            {
                CheckedListBox rules = (CheckedListBox)Ctl(f, "clbRules");
                offered = rules.Items.Cast<string>().ToArray();
                if (offered.Contains("rmat")) rules.SetItemChecked(rules.Items.IndexOf("rmat"), true);
                Click(f, "bOK");
            }));
            Assert.Equal(new[] { "rmat" }, offered);
            string value, resolved;
            ((SldWorks.ModelDoc2)App.Get<SldWorks.SldWorks>(form, "swApp").ActiveDoc).Extension.CustomPropertyManager[""].Get2("Material", out value, out resolved);
            Assert.Equal("Steel", value);
            // Deleting the selected rule and pressing OK leaves no rows, which read as an empty
            // string.
            Show(form, Opt, 5, f => { ((DataGridView)Ctl(f, "dgRules")).Rows[0].Selected = true; Click(f, "bDeleteRule"); }, "bOK");
            Assert.Equal("", Read(form, Opt, 5, "dgRules"));
            App.Close(form);
        }

        [Fact]
        public void TheBatchPrintsEachPaperSizeOnThePrinterChosenForIt()
        {
            // Drawings are found automatically, and the print settings are reset to their defaults
            // before the form opens.
            Functions.SaveGeneralRegistry(new GeneralSettings { AutomaticallyFindDrawings = true });
            Functions.SavePrintRegistry(new PrintSettings());
            // The drawing has two sheets with different PaperSize values, and each is expected on
            // a different printer.
            string drawing = App.Doc(App.Folder() + "d.SLDDRW", "<Sheet Name=\"S1\" PaperSize=\"6\"/><Sheet Name=\"S2\" PaperSize=\"8\"/>");
            const string printers = "cbPrinter_a4 cbDefault_a4 cbPrinter_a3 cbDefault_a3 nudCopies";
            MainForm form = App.Open(drawing);
            // a4 gets LaserA4 with its default box off, a3 has its default box on, and two copies
            // are set.
            Show(form, Printers, -1, f => Set(f, printers, "LaserA4 False LaserA3 True 2"), "bOK");
            Assert.Equal("LaserA4 False LaserA3 True 2", Read(form, Printers, -1, printers));
            Run(form, "cbFunctionsPrint");
            // Only lines starting with this drawing's path are kept, because the file may also
            // hold earlier prints.
            string[] log = File.ReadAllLines(Path.Combine(Path.GetTempPath(), "sldworks-print.log")).Where(l => l.StartsWith(drawing)).ToArray();
            // Each line is tab-separated: path, sheet range, copies, printer. Sheet 1 goes to
            // LaserA4 and sheet 2 to the default printer, both with 2 copies.
            Assert.Equal(new[] { drawing + "\t1-1\t2\tLaserA4", drawing + "\t2-2\t2\tdefault" }, log);
            App.Close(form);
        }

        [Fact]
        public void TheRegistryKeepsTheSettingsAndFallsBackToTheDefaults()
        {
            // Missing or unparsable values fall back to the given default, while "12" parses to
            // 12.
            Assert.Equal(4, Functions.RegistryObjectToInt(null, 4));
            Assert.Equal(4, Functions.RegistryObjectToInt("x", 4));
            Assert.Equal(12, Functions.RegistryObjectToInt("12", 4));
            // For bools, null and empty fall back to the default and parsing ignores case. "no"
            // reads as false even with a true default.
            Assert.True(Functions.RegistryObjectToBool(null, true));
            Assert.True(Functions.RegistryObjectToBool("", true));
            Assert.True(Functions.RegistryObjectToBool("TRUE", false));
            Assert.False(Functions.RegistryObjectToBool("no", true));

            // No settings at all: drawings are found automatically, sheet ranges from sheet 1, one copy, no
            // printer, nothing protected, the active configuration saved as beside the top-level file.
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\BelnoTra\BatchProcess\Options", false);
            Assert.True(Functions.LoadGeneralRegistry().AutomaticallyFindDrawings);
            Assert.Equal("TopLevel Active", Functions.LoadSaveAsRegistry().SaveLocation + " " + Functions.LoadSaveAsRegistry().ConfigSave);
            // A fresh OptionsForm shows 1 as the first sheet of the print, save and update ranges.
            Assert.Equal("1 1 1", Ui.Run(() =>
            {
                using (OptionsForm f = new OptionsForm())
                    return string.Join(" ", new[] { "nudPrintRangeFrom", "nudSaveRangeFrom", "nudUpdateRangeFrom" }.Select(n => ((NumericUpDown)Ctl(f, n)).Value));
            }));
            PrinterSettingsList printers = Functions.LoadPrinterRegistry();
            Assert.Equal(1, printers.Copies);
            // There is no printer entry for a4 until one is saved.
            Assert.Null(printers["a4"]);
            Assert.False(Functions.IsProtectedPath("/p.SLDPRT", Functions.LoadProtectedRegistry()));
            Assert.Empty(Functions.LoadCustomPropertyRules().List);

            // A printer cleared for a size is no longer used for it.
            printers = new PrinterSettingsList(new[] { new PrinterSettingItem { PaperSize = "a4", Printer = "P" } }) { Copies = 3 };
            Functions.SavePrinterRegistry(printers);
            // Printer P and 3 copies, saved for a4, both come back on load.
            Assert.Equal("P 3", Functions.LoadPrinterRegistry()["a4"].Printer + " " + Functions.LoadPrinterRegistry().Copies);
            printers["a4"].Printer = null;
            Functions.SavePrinterRegistry(printers);
            // Saving a4 again with a null printer reads back null rather than the earlier P.
            Assert.Null(Functions.LoadPrinterRegistry()["a4"].Printer);

            // A list emptied and saved stays empty.
            Action<string[]>[] saves =
            {
                l => Functions.SaveGeneralRegistry(new GeneralSettings { CustomPropertiesList = l }),
                l => Functions.SavePrintRegistry(new PrintSettings { BlackWhiteList = l }),
                l => Functions.SaveSaveAsRegistry(new SaveAsSettings { BlackWhiteList = l }),
                l => Functions.SaveTemplateRegistry(new TemplateSettings { TemplatePath = "", BlackWhiteList = l, EditList = l }),
                l => Functions.SaveProtectedRegistry(new ProtectedSettings(l, l)),
            };
            // Each load pairs by index with the save above it. The template and protected loads
            // join two lists that were saved with the same values.
            Func<string[]>[] loads =
            {
                () => Functions.LoadGeneralRegistry().CustomPropertiesList,
                () => Functions.LoadPrintRegistry().BlackWhiteList,
                () => Functions.LoadSaveAsRegistry().BlackWhiteList,
                () => Functions.LoadTemplateRegistry().BlackWhiteList.Concat(Functions.LoadTemplateRegistry().EditList).ToArray(),
                () => Functions.LoadProtectedRegistry().ProtectedPaths.Concat(Functions.LoadProtectedRegistry().ProtectedFiles).ToArray(),
            };
            for (int i = 0; i < saves.Length; i++)
            {
                saves[i](new[] { "x", "y" });
                // Distinct is applied because the joined template and protected loads return x and
                // y twice.
                Assert.Equal(new[] { "x", "y" }, loads[i]().Distinct());
                saves[i](new string[0]);
                // An empty array saved after x, y loads back empty, so the earlier values do not
                // survive.
                Assert.Empty(loads[i]());
            }
        }
    }
}
