/*
 * Runs the batch end to end through the main form. Each test stores its settings through
 * Functions, opens or loads documents, ticks the function boxes and presses Run. It then checks
 * the files written, the print log and the progress log. Settings, Rules and Check prepare a run;
 * Run starts it with the dialog replies, waits until the progress title reads Finished and returns
 * the progress form, which Log, Close and the assertions read afterwards. Check, Run and Log touch
 * controls only inside Ui.Run calls.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using Loc = BatchProcess.Functions.SaveAsLocations;
using Cfg = BatchProcess.Functions.SaveAsConfigs;

namespace BatchProcess.Tests
{
    /// <summary>
    /// The batch run (Run button): its five functions on stand-in documents, and how it goes through the list.
    /// </summary>
    public class BatchTests
    {
        /// <summary>
        /// One log is shared by all tests, with one tab-separated line per print job: drawing path,
        /// sheet range, copies and printer. Printed keeps only the lines under the test's own
        /// folder.
        /// </summary>
        static readonly string PrintLog = Path.Combine(Path.GetTempPath(), "sldworks-print.log");

        static void Settings(SaveAsSettings saveAs = null, TemplateSettings template = null, PrintSettings print = null)
        {
            // AutomaticallyFindDrawings is on, so the drawing beside an opened part, such as
            // p.SLDDRW next to p.SLDPRT, is processed too. All four groups are written every time,
            // so no values from an earlier test carry over.
            Functions.SaveGeneralRegistry(new GeneralSettings { AutomaticallyFindDrawings = true });
            Functions.SaveSaveAsRegistry(saveAs ?? new SaveAsSettings { SaveLocation = Loc.TopLevel, ConfigSave = Cfg.Active });
            Functions.SaveTemplateRegistry(template ?? new TemplateSettings { TemplatePath = "" });
            Functions.SavePrintRegistry(print ?? new PrintSettings());
        }

        /// <summary>
        /// Saves the custom property rules, each "name|action|field|new field|value|type|acts on|set in|overwrite 1/0|regex".
        /// </summary>
        static void Rules(params string[] rules)
        {
            CustomPropertyRulesList list = new CustomPropertyRulesList();
            // Split keeps empty fields, so "Material||Steel" gives an empty new field and a
            // trailing | gives an empty regex; a rule with fewer than ten fields throws.
            foreach (string[] f in rules.Select(r => r.Split('|')))
                list.Add(f[0], f[1], f[2], f[3], f[4], f[5], f[6], f[7], f[8] == "1", f[9]);
            Functions.SaveCustomPropertyRules(list);
        }

        /// <summary>
        /// The answer to the rule dialog: checks the rules named and clicks OK.
        /// </summary>
        static Action<Form> Choose(params string[] rules)
        {
            return f =>
            {
                CheckedListBox list = App.Get<CheckedListBox>(f, "clbRules");
                // A name missing from the list gives index -1, and SetItemChecked then throws
                // ArgumentOutOfRangeException, so the test fails at once.
                foreach (string r in rules)
                    list.SetItemChecked(list.Items.IndexOf(r), true);
                App.Get<Button>(f, "bOK").PerformClick();
            };
        }

        /// <summary>
        /// Checks the function boxes named, and the items of a format list given as "list:item".
        /// </summary>
        static void Check(MainForm form, params string[] boxes)
        {
            Ui.Run(() =>
            {
                // A plain name ticks a check box, while "cbModelSaveFormats:STEP" ticks the STEP
                // item of that list.
                foreach (string[] b in boxes.Select(b => b.Split(':')))
                    if (b.Length == 1)
                        App.Get<CheckBox>(form, b[0]).Checked = true;
                    else
                    {
                        CheckedListBox list = App.Get<CheckedListBox>(form, b[0]);
                        list.SetItemChecked(list.Items.IndexOf(b[1]), true);
                    }
            });
        }

        /// <summary>
        /// Makes the list these files (Manual mode) through the list menu's Load.
        /// </summary>
        static void Load(MainForm form, params string[] files)
        {
            string list = App.Folder() + "list.bpl";
            // One path per line; the cancel test relies on this order, with a.SLDPRT before
            // c.SLDPRT.
            File.WriteAllText(list, string.Join(Environment.NewLine, files));
            App.Click(form, "loadToolStripMenuItem", list, DialogResult.No);
        }

        /// <summary>
        /// Clicks Run, answers "Proceed?" with Yes and the next dialogs with the replies, hands the progress
        /// window to the hook before the batch thread can touch it, and waits for the batch to end.
        /// </summary>
        static ProgressForm Run(MainForm form, Action<ProgressForm> hook, params object[] replies)
        {
            Ui.Answer(new object[] { DialogResult.Yes }.Concat(replies).ToArray());
            ProgressForm p = Ui.Run(() =>
            {
                App.Get<Button>(form, "bRun").PerformClick();
                // Stays null when the click started no batch, and the assertion below then reports
                // the dialogs seen.
                ProgressForm f = App.Get<ProgressForm>(form, "progress");
                if (hook != null)
                    hook(f);
                return f;
            });
            Assert.True(p != null, "No batch started; dialogs: " + string.Join(", ", Ui.Dialogs));
            Ui.Until(() => App.Get<Label>(p, "lTitle").Text == "Finished");
            Ui.Pump(500); // the thread's last calls: first row selected, root activated, buttons toggled
            return p;
        }

        static void Close(MainForm form, ProgressForm p)
        {
            Ui.Run(() => p.Close());
            App.Close(form);
        }

        /// <summary>
        /// The progress log, "task: description" an entry.
        /// </summary>
        static string[] Log(ProgressForm p)
        {
            return Ui.Run(() => App.Get<ListView>(p, "lvLog").Items.Cast<ListViewItem>().Select(i => i.Text + ": " + i.SubItems[1].Text).ToArray());
        }

        static string[] Printed(string folder)
        {
            return File.Exists(PrintLog) ? File.ReadAllLines(PrintLog).Where(l => l.StartsWith(folder)).ToArray() : new string[0];
        }

        /// <summary>
        /// The properties "name=value", sorted, of the configuration named or of the document.
        /// </summary>
        static string Props(string file, string config = null)
        {
            XElement x = XElement.Load(file);
            if (config != null)
                x = x.Elements("Configuration").First(c => (string)c.Attribute("Name") == config);
            // A property without a Value gives "" through the string cast; the pairs are sorted,
            // so Finish=Red comes before Material=Steel.
            return string.Join(",", x.Elements("Property").Select(p => p.Attribute("Name").Value + "=" + (string)p.Attribute("Value")).OrderBy(s => s));
        }

        static string Sheet(string name, int paper = 6, string template = "")
        {
            // TemplateSize, Width and Height are the same on every sheet; only the name, paper
            // size and template vary between tests.
            return "<Sheet Name=\"" + name + "\" PaperSize=\"" + paper + "\" TemplateSize=\"2\" Width=\"0.297\" Height=\"0.21\" Template=\"" + template + "\"/>";
        }

        static string Template(string drawing, string sheet)
        {
            // First throws when no sheet has that name, so a renamed or dropped sheet fails the
            // test here.
            return (string)XElement.Load(drawing).Elements("Sheet").First(s => (string)s.Attribute("Name") == sheet).Attribute("Template");
        }

        static string[] Files(params string[] folders)
        {
            // Lists every file below the folders, which is used to tell the files a run wrote from
            // those already there.
            return folders.SelectMany(f => Directory.GetFiles(f, "*", SearchOption.AllDirectories)).ToArray();
        }

        [Fact]
        public void CustomPropertiesApplyTheRulesChosenToTheModelAndItsDrawing()
        {
            string folder = App.Folder();
            string part = App.Doc(folder + "p.SLDPRT", "<Configuration Name=\"Default\"/>");
            string drawing = App.Doc(folder + "p.SLDDRW", Sheet("S1"));
            Settings();
            // Both rules act on parts and drawings; only cpa is chosen in the first run and only
            // cpb in the second.
            Rules("cpa|Add|Material||Steel|Text|Part,Drawing|Custom Property|0|", "cpb|Add|Finish||Red|Text|Part,Drawing|Custom Property|0|");
            MainForm form = App.Open(part);
            Check(form, "cbFunctionsCustomProperties");
            ProgressForm p = Run(form, null, Choose("cpa"));
            Assert.Equal("Material=Steel", Props(part));
            // The drawing gets the property as well, though only the part was opened, because
            // drawings are found automatically.
            Assert.Equal("Material=Steel", Props(drawing));
            // In References mode a model is saved by "Save models before closing" alone.
            Ui.Run(() => p.Close());
            Ui.Run(() => App.Get<CheckBox>(form, "cbProcessSaveModelBeforeClose").Checked = false);
            p = Run(form, null, Choose("cpb"));
            // The part keeps only Material, so it was not saved the second time, while the drawing
            // still received Finish.
            Assert.Equal("Material=Steel", Props(part));
            Assert.Equal("Finish=Red,Material=Steel", Props(drawing));
            Close(form, p);
        }

        [Fact]
        public void CustomPropertyRulesAddUpdateRenameAndDeleteWhereTheyAreSet()
        {
            string folder = App.Folder();
            string part = App.Doc(folder + "p.SLDPRT",
                "<Configuration Name=\"Default\"><Property Name=\"Desc\" Type=\"30\" Value=\"d\"/><Property Name=\"Gone\" Type=\"30\" Value=\"g\"/></Configuration>" +
                "<Configuration Name=\"Alt\"><Property Name=\"Desc\" Type=\"30\" Value=\"e\"/><Property Name=\"Gone\" Type=\"30\" Value=\"g\"/></Configuration>" +
                "<Property Name=\"Keep\" Type=\"30\" Value=\"old\"/><Property Name=\"Over\" Type=\"30\" Value=\"old\"/>" +
                "<Property Name=\"Code\" Type=\"30\" Value=\"12A-34A\"/><Property Name=\"Old\" Type=\"30\" Value=\"o\"/>");
            Settings();
            // Expected results: r1 adds New to each configuration, using that configuration's
            // name; r2 leaves Keep alone, so names match whatever their case and overwrite 0 keeps
            // the value; r3, with overwrite 1, replaces Over; r4 changes Desc only in Default; r5
            // turns 12A-34A into 12X-34X, replacing every match of (\d+)A; r6 renames Old to
            // Renamed with the value o!; r7 drops Gone from both configurations; r8 finds no
            // Missing and adds nothing.
            string[] rules =
            {
                "r1|Add|New||v{ConfigName}|Text|Part|All Config Properties|0|",
                "r2|Add|keep||x|Text|Part|Custom Property|0|",
                "r3|Add|Over||x|Text|Part|Custom Property|1|",
                "r4|Update|Desc||{OriginalValue}-{ConfigName}||Part|Config Property|0|",
                "r5|Update|Code||$1X||Part|Custom Property|0|(\\d+)A",
                "r6|Update|Old|Renamed|{OriginalValue}!||Part|Custom Property|0|",
                "r7|Delete|Gone||||Part|All Config Properties|0|",
                "r8|Update|Missing||x||Part|Custom Property|0|",
            };
            Rules(rules);
            MainForm form = App.Open(part);
            Check(form, "cbFunctionsCustomProperties");
            ProgressForm p = Run(form, null, Choose(rules.Select(r => r.Split('|')[0]).ToArray()));
            Assert.Equal("Desc=d-Default,New=vDefault", Props(part, "Default"));
            Assert.Equal("Desc=e,New=vAlt", Props(part, "Alt"));
            Assert.Equal("Code=12X-34X,Keep=old,Over=x,Renamed=o!", Props(part));
            // Neither r8's missing property nor any other rule left an entry under the Custom
            // Property task.
            Assert.DoesNotContain(Log(p), l => l.StartsWith("Custom Property"));
            Close(form, p);
        }

        [Fact]
        public void SaveModelAsExportsTheFormatsChosenForTheConfigurationsSetIntoTheLocationSet()
        {
            string folder = App.Folder(), chosen = App.Folder();
            Directory.CreateDirectory(folder + "sub");
            string asm = App.Doc(folder + "asm.sldasm", "<Configuration Name=\"Default\"/><Component Path=\"sub/p.SLDPRT\"/>");
            App.Doc(folder + "sub/p.SLDPRT", "<Configuration Name=\"Default\"/><Configuration Name=\"Alt\"/>");
            // Each run gives where to save, which configurations to save and the files expected to
            // be new. All appends _Default and _Alt to the names, First gives only _Default and
            // Active adds no suffix. Specify writes into the chosen folder, and IndividualFolders
            // writes beside each model, as in sub/STEP. Only the part gets a FormTool file.
            var runs = new[]
            {
                Tuple.Create(Loc.Specify, Cfg.All, new[] { chosen + "STEP/asm_Default.step", chosen + "STEP/p_Default.step", chosen + "STEP/p_Alt.step", chosen + "FormTool/p_Default.sldftp", chosen + "FormTool/p_Alt.sldftp" }),
                Tuple.Create(Loc.TopLevel, Cfg.First, new[] { folder + "STEP/asm_Default.step", folder + "STEP/p_Default.step", folder + "FormTool/p_Default.sldftp" }),
                Tuple.Create(Loc.IndividualFolders, Cfg.Active, new[] { folder + "STEP/asm.step", folder + "sub/STEP/p.step", folder + "sub/FormTool/p.sldftp" }),
            };
            foreach (var run in runs)
            {
                Settings(new SaveAsSettings { SaveLocation = run.Item1, ConfigSave = run.Item2 });
                // Files from earlier runs remain, so only the files added by this run are
                // compared.
                string[] before = Files(folder, chosen);
                MainForm form = App.Open(asm);
                Check(form, "cbFunctionsSaveModelAs", "cbModelSaveFormats:STEP", "cbModelSaveFormats:FormTool");
                // The chosen folder is given as the reply in every run.
                ProgressForm p = Run(form, null, chosen.TrimEnd('/'));
                Assert.Equal(run.Item3.OrderBy(s => s), Files(folder, chosen).Except(before).OrderBy(s => s));
                Close(form, p);
            }
            // The export for p_Alt records the Alt configuration, so each file comes from its own
            // configuration.
            Assert.Equal("Alt", (string)XElement.Load(chosen + "STEP/p_Alt.step").Element("Export").Attribute("Configuration"));
        }

        [Fact]
        public void SaveDrawingAsWritesASheetAFileInAFolderForEachFormat()
        {
            string folder = App.Folder();
            string part = App.Doc(folder + "p.SLDPRT", "<Configuration Name=\"Default\"/>");
            App.Doc(folder + "p.SLDDRW", Sheet("Sheet1") + Sheet("Detail A") + Sheet("Notes"));
            // Blacklist mode with "notes" in lower case still leaves out the sheet named Notes.
            Settings(new SaveAsSettings { SaveLocation = Loc.TopLevel, ConfigSave = Cfg.Active, UseBlackWhiteList = true, BlackListMode = true, BlackWhiteList = new[] { "notes" } });
            MainForm form = App.Open(part);
            Check(form, "cbFunctionsSaveDrawingAs", "cbDrawingSaveFormats:PDF", "cbDrawingSaveFormats:DXF");
            ProgressForm p = Run(form, null);
            // Only files under a format folder are kept, which drops p.SLDPRT and p.SLDDRW; each
            // file is named after its drawing and sheet, as in "p - Detail A".
            Assert.Equal(new[] { "DXF/p - Detail A.dxf", "DXF/p - Sheet1.dxf", "PDF/p - Detail A.pdf", "PDF/p - Sheet1.pdf" },
                Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length)).Where(f => f.Contains('/')).OrderBy(f => f));
            XElement export = XElement.Load(folder + "PDF/p - Detail A.pdf").Element("Export");
            Assert.Equal("Detail A", (string)export.Attribute("Sheet"));
            // 2 is swExportData_ExportCurrentSheet in SwConst.
            Assert.Equal("2", (string)export.Attribute("Sheets")); // the current sheet only
            Assert.Contains("Saving Drawing: Skipped sheet (Notes) in " + folder + "p.SLDDRW", Log(p));
            Close(form, p);
        }

        [Fact]
        public void UpdateTemplatesReloadsEachSheetsTemplateThroughTheEditListAndLogsAMissingOne()
        {
            string folder = App.Folder();
            Directory.CreateDirectory(folder + "new");
            File.WriteAllText(folder + "new/a.drwdot", "");
            string part = App.Doc(folder + "p.SLDPRT", "<Configuration Name=\"Default\"/>");
            // S1's path has OLD in upper case, yet the edit pair /old/>/new/ must still rewrite it
            // to new/a.drwdot, so the match ignores case; S2 would become new/b.drwdot, which does
            // not exist.
            string drawing = App.Doc(folder + "p.SLDDRW", Sheet("S1", 8, folder + "OLD/a.drwdot") + Sheet("S2", 8, folder + "old/b.drwdot"));
            Settings(template: new TemplateSettings { TemplatePath = "", UseEditList = true, EditList = new[] { "/old/>/new/" } });
            MainForm form = App.Open(part);
            Check(form, "cbFunctionsUpdateTemplate");
            ProgressForm p = Run(form, null);
            Assert.Equal(folder + "new/a.drwdot", Template(drawing, "S1"));
            // The first sheet keeps paper size 8 after its template is reloaded.
            Assert.Equal("8", (string)XElement.Load(drawing).Element("Sheet").Attribute("PaperSize"));
            // The missing template leaves S2's path as it was, and a log entry is added instead.
            Assert.Equal(folder + "old/b.drwdot", Template(drawing, "S2"));
            Assert.Contains("Updating Drawing Template: The template of the drawing sheet S2 no longer exists: " + folder + "new/b.drwdot", Log(p));
            Close(form, p);
        }

        [Fact]
        public void PrintSendsEachSheetToThePrinterOfItsPaperSize()
        {
            string folder = App.Folder();
            string part = App.Doc(folder + "p.SLDPRT", "<Configuration Name=\"Default\"/>");
            string drawing = App.Doc(folder + "p.SLDDRW", Sheet("S1", 6) + Sheet("S2", 8) + Sheet("S3", 0));
            Settings();
            // Copies = 2 shows up as the third column of every log line.
            Functions.SavePrinterRegistry(new PrinterSettingsList(new[]
            {
                new PrinterSettingItem { PaperSize = "a4", Printer = "Plotter A4" },
                new PrinterSettingItem { PaperSize = "a3", Printer = "Plotter A3", Default = true },
                new PrinterSettingItem { PaperSize = "a", Printer = "Plotter A" },
            }) { Copies = 2 });
            MainForm form = App.Open(part);
            Check(form, "cbFunctionsPrint");
            ProgressForm p = Run(form, null);
            // Each sheet is printed on its own, so every range is n-n, and each line carries the
            // printer chosen for that sheet.
            Assert.Equal(new[] { drawing + "\t1-1\t2\tPlotter A4", drawing + "\t2-2\t2\tdefault", drawing + "\t3-3\t2\tPlotter A" }, Printed(folder));
            Close(form, p);
        }

        [Fact]
        public void SheetRangesEndAtTheLastSheet()
        {
            string folder = App.Folder();
            string template = folder + "t.drwdot";
            File.WriteAllText(template, "");
            string part = App.Doc(folder + "p.SLDPRT", "<Configuration Name=\"Default\"/>");
            string drawing = App.Doc(folder + "p.SLDDRW", Sheet("S1") + Sheet("S2") + Sheet("S3"));
            // Ranges from 2 to 9 on a three-sheet drawing must stop at sheet 3 for saving,
            // template updates and printing alike.
            Settings(new SaveAsSettings { SaveLocation = Loc.TopLevel, ConfigSave = Cfg.Active, SaveRange = true, SaveRangeFrom = 2, SaveRangeTo = 9 },
                new TemplateSettings { UpdateRange = true, UpdateRangeFrom = 2, UpdateRangeTo = 9, OverrideTemplate = true, TemplatePath = template },
                new PrintSettings { PrintRange = true, PrintRangeFrom = 2, PrintRangeTo = 9 });
            MainForm form = App.Open(part);
            Ui.Answer(DialogResult.No); // keep the Override Templates setting
            Check(form, "cbFunctionsSaveDrawingAs", "cbDrawingSaveFormats:PDF", "cbFunctionsUpdateTemplate", "cbFunctionsPrint");
            ProgressForm p = Run(form, null);
            Assert.Equal(new[] { "p - S2.pdf", "p - S3.pdf" }, Directory.GetFiles(folder + "PDF").Select(Path.GetFileName).OrderBy(f => f));
            // S1 lies outside the range and keeps its empty template.
            Assert.Equal(new[] { "", template, template }, new[] { "S1", "S2", "S3" }.Select(s => Template(drawing, s)));
            Assert.Equal(new[] { "2-2", "3-3" }, Printed(folder).Select(l => l.Split('\t')[1]));
            Close(form, p);
        }

        [Fact]
        public void SheetPatternsMatchStartMiddleAndEndOrAWholeNameAndABlacklistInverts()
        {
            MainForm form = Ui.Run(() => new MainForm());
            // SheetMatch is private, so it is called by its name, with the patterns split at |.
            Func<string, string, bool, bool> match = (name, patterns, blacklist) => (bool)App.Call(form, "SheetMatch", name, patterns.Split('|'), blacklist);
            // These cases require that @x@ matches a start and ignores case, that plain text after
            // it is a middle that keeps its case, and that @@x@ matches an end and ignores case.
            Assert.True(match("Sheet1", "@SH@", false)); // start, any case
            Assert.True(match("Sheet1", "@s@eet", false)); // start and middle
            Assert.False(match("Sheet1", "@s@EET", false)); // the middle keeps its case
            Assert.False(match("Notes", "@sh@", false));
            Assert.True(match("Sheet1", "ee@@T1@", false)); // middle and end
            Assert.False(match("Sheet2", "ee@@1@", false));
            Assert.True(match("Sheet2", "@@2@", false));
            Assert.True(match("Sheet1", "@S@e@@1@", false)); // start, middle and end
            Assert.False(match("Sheet1", "@S@x@@1@", false));
            Assert.False(match("Sheet1", "@x@e@@1@", false));
            Assert.False(match("Sheet1", "@S@e@@2@", false));
            // A pattern without that shape must equal the whole name, ignoring case; one matching
            // pattern is enough, and a blacklist reverses the result.
            Assert.True(match("Notes", "NOTES", false)); // a whole name
            Assert.False(match("Notes", "note", false));
            Assert.True(match("a@b", "A@B", false)); // no pattern shape: a whole name
            Assert.True(match("Notes", "@sh@|notes", false));
            Assert.False(match("Notes", "@sh@|notes", true)); // blacklist
            Assert.True(match("Sheet1", "notes", true));
            App.Close(form);
        }

        [Fact]
        public void ProtectedDrawingsAreSkippedUnlessAskedForAndASharedDrawingIsDoneOnce()
        {
            string folder = App.Folder();
            Directory.CreateDirectory(folder + "prot");
            // The list holds a part, its drawing a.SLDDRW, a protected part and c.SLDPRT; the
            // drawings of the last two exist only on disk.
            string[] docs = { folder + "a.SLDPRT", folder + "a.SLDDRW", folder + "prot/b.SLDPRT", folder + "c.SLDPRT" };
            foreach (string d in docs.Concat(new[] { folder + "prot/b.SLDDRW", folder + "c.SLDDRW" }))
                App.Doc(d, "<Configuration Name=\"Default\"/>" + Sheet("S1"));
            Settings();
            Functions.SaveProtectedRegistry(new ProtectedSettings(new[] { folder + "prot" }, new string[0]));
            MainForm form = App.Open(docs[0]);
            Load(form, docs);
            Check(form, "cbFunctionsPrint");
            ProgressForm p = Run(form, null);
            // a.SLDDRW is printed once, though it is both listed and found from a.SLDPRT, and
            // prot/b.SLDDRW is not printed at all.
            Assert.Equal(new[] { folder + "a.SLDDRW", folder + "c.SLDDRW" }, Printed(folder).Select(l => l.Split('\t')[0]));
            string[] log = Log(p);
            Assert.Contains("Drawing: Already processed drawing previously in this Job.", log);
            Assert.Contains("Checking Path: Skipping protected file: " + docs[2], log);
            Assert.Contains("Printing: Printed documents c.SLDDRW", log);
            Assert.Contains(docs[3] + ": Finished working on c.SLDPRT", log);
            // The main form stays hidden until the progress window is closed.
            Assert.False(Ui.Run(() => form.Visible));
            Ui.Run(() => p.Close());
            Assert.True(Ui.Run(() => form.Visible));

            Check(form, "cbProcessProtected");
            p = Run(form, null);
            // With protected files allowed, b's drawing is now printed; the log still holds the
            // first run's lines, so Single checks only this path.
            Assert.Single(Printed(folder), l => l.StartsWith(folder + "prot/b.SLDDRW"));
            Close(form, p);
        }

        [Fact]
        public void CancelStopsBeforeTheNextFile()
        {
            string folder = App.Folder();
            string[] docs = { folder + "a.SLDPRT", folder + "a.SLDDRW", folder + "c.SLDPRT", folder + "c.SLDDRW" };
            foreach (string d in docs)
                App.Doc(d, "<Configuration Name=\"Default\"/>" + Sheet("S1"));
            Settings();
            MainForm form = App.Open(docs[0]);
            Load(form, docs[0], docs[2]);
            Check(form, "cbFunctionsPrint");
            ProgressForm p = Run(form, f =>
            {
                Label task = App.Get<Label>(f, "lTask");
                // Cancel is clicked as soon as the first file is reported finished, before the
                // batch moves on to c.SLDPRT.
                task.TextChanged += (s, e) => { if (task.Text.StartsWith("Finished ")) App.Get<Button>(f, "bCancel").PerformClick(); };
            });
            // Only a's drawing was printed, and the progress bar stopped after one file.
            Assert.Equal(new[] { docs[1] }, Printed(folder).Select(l => l.Split('\t')[0]));
            Assert.Equal("Cancelled: Process cancelled", Log(p).Last());
            Assert.Equal(1, Ui.Run(() => App.Get<ProgressBar>(p, "progressBar1").Value));
            Close(form, p);
        }
    }
}
