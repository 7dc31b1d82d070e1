/*
 * Exercises the main form's model list. It is filled from an active model's references, a folder,
 * a saved .bpl list or the active document, and its rows are flagged, coloured, checked, removed,
 * saved and opened. Most tests build the same model tree with Docs, open it with App.Open, and
 * read the grid back with App.Rows, Checks and Flags. Checks and Flags encode each row as '1' or
 * '0' in row order. Opened puts a logging xdg-open first on PATH so that launches of files and
 * folders can be checked. The last two tests call ReferenceList and Functions.IsProtectedPath
 * directly, with no form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BatchProcess.Tests
{
    public class ModelListTests
    {
        // An assembly (bolt, sub-assembly with its part, suppressed plate, nut in the protected folder
        // lib), drawings of the assembly and the bolt.
        static string Docs()
        {
            string f = App.Folder();
            Directory.CreateDirectory(f + "sub");
            Directory.CreateDirectory(f + "lib");
            // Component paths are relative to the file that names them, so sub.SLDASM's
            // inner.SLDPRT is expected under sub/. Plate is marked suppressed, and nut sits in
            // lib.
            App.Doc(f + "top.SLDASM", "<Component Path=\"bolt.SLDPRT\"/><Component Path=\"sub/sub.SLDASM\"/><Component Path=\"plate.SLDPRT\" Suppressed=\"true\"/><Component Path=\"lib/nut.SLDPRT\"/>");
            App.Doc(f + "sub/sub.SLDASM", "<Component Path=\"inner.SLDPRT\"/>");
            foreach (string part in new[] { "bolt", "plate", "sub/inner", "lib/nut" })
                App.Doc(f + part + ".SLDPRT");
            // Each drawing takes its model's name and references that model. Only the top and bolt
            // rows are therefore expected to report drawings.
            foreach (string model in new[] { "top.SLDASM", "bolt.SLDPRT" })
                App.Doc(f + Path.GetFileNameWithoutExtension(model) + ".SLDDRW", "<Reference Path=\"" + model + "\"/><Sheet Name=\"Sheet1\"/>");
            // Saving lib as a protected folder in the registry is what makes nut the protected row
            // for every form opened afterwards.
            Functions.SaveProtectedRegistry(new ProtectedSettings(new[] { f + "lib" }, new string[0]));
            return f;
        }

        static string[] Paths(string f, params string[] names)
        {
            // Prefixes each name with the folder: for example "/t/" and "bolt.SLDPRT" give
            // "/t/bolt.SLDPRT". f must already end with a separator.
            return Array.ConvertAll(names, n => f + n);
        }

        // The grid's check boxes, "1" checked, "0" not.
        static string Checks(MainForm form)
        {
            // Every Selected cell must hold a bool, because its value is cast directly.
            return Ui.Run(() => string.Concat(App.Grid(form).Rows.Cast<DataGridViewRow>().Select(r => (bool)r.Cells["Selected"].Value ? "1" : "0")));
        }

        static string Flags(MainForm form, Func<ReferenceListItem, bool> flag)
        {
            // Walks the form's ReferenceList in list order, giving one character per item for the
            // chosen flag. For example, "000001" means only the sixth item has the flag.
            return string.Concat(App.List(form).List.Select(i => flag(i) ? "1" : "0"));
        }

        static string Mode(MainForm form)
        {
            // The combo box items are strings, and the selected one names the list mode, such as
            // "Manual".
            return Ui.Run(() => (string)App.Get<ComboBox>(form, "cbModelListMode").SelectedItem);
        }

        static void Check(MainForm form, string box, bool check)
        {
            Ui.Run(() => App.Get<CheckBox>(form, box).Checked = check);
        }

        static void Key(MainForm form, Keys key)
        {
            // OnKeyDown is protected, so it is reached by name through App.Call. The grid then
            // handles the key through its normal key path.
            App.Call(App.Grid(form), "OnKeyDown", new KeyEventArgs(key));
        }

        // Runs the action with a logging xdg-open first on the PATH; returns what that opener was handed.
        static string Opened(Action action)
        {
            string bin = App.Folder(), old = Environment.GetEnvironmentVariable("PATH");
            // The script appends all its arguments plus a newline to log. Trim removes that
            // newline when the log is read back.
            File.WriteAllText(bin + "xdg-open", "#!/bin/sh\necho \"$@\" >> " + bin + "log\n");
            Process.Start("chmod", "+x " + bin + "xdg-open").WaitForExit();
            // With bin first on PATH, this script is the xdg-open that is found before any
            // installed one.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + old);
            try
            {
                action();
                // The opener runs as a separate process and may not have written log when the
                // action returns, so the test waits for the file.
                Ui.Until(() => File.Exists(bin + "log"));
            }
            finally
            {
                // PATH is restored in finally, so a failing action does not leave the logging
                // opener in place for later tests.
                Environment.SetEnvironmentVariable("PATH", old);
            }
            return File.ReadAllText(bin + "log").Trim();
        }

        static string Active(MainForm form)
        {
            // Gives the path of the document that swApp reports as active, which shows which file
            // a command opened.
            return Ui.Run(() => ((SldWorks.ModelDoc2)App.Get<SldWorks.SldWorks>(form, "swApp").ActiveDoc).GetPathName());
        }

        [Fact]
        public void ReferencesModeListsTheActiveModelAndItsDependencies()
        {
            string f = Docs();
            // The rows start from top, the second file opened, and follow its references depth
            // first. Sub's inner comes right after sub, before plate and nut.
            MainForm form = App.Open(f + "bolt.SLDPRT", f + "top.SLDASM");
            Assert.Equal(Paths(f, "top.SLDASM", "bolt.SLDPRT", "sub/sub.SLDASM", "sub/inner.SLDPRT", "plate.SLDPRT", "lib/nut.SLDPRT"), App.Rows(form));
            // Only top and bolt have drawings, only the nut in lib is protected, and only plate is
            // suppressed.
            Assert.Equal("110000", Flags(form, i => i.HasDrawings));
            Assert.Equal("000001", Flags(form, i => i.Protected));
            Assert.Equal("000010", Flags(form, i => i.Suppressed));
            // The protected nut starts unchecked while the suppressed plate starts checked. The
            // process boxes tested further down change both of these.
            Assert.Equal("111110", Checks(form));
            Assert.Equal("110000", Ui.Run(() => string.Concat(App.Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["DrawingIcon"].Value != null ? "1" : "0"))));
            // Formats column 3 of the given row through the form's CellFormatting handler, with f
            // as the cell value, and returns the style the handler leaves.
            Func<int, DataGridViewCellStyle> style = row =>
            {
                DataGridViewCellFormattingEventArgs e = new DataGridViewCellFormattingEventArgs(3, row, f, typeof(string), new DataGridViewCellStyle());
                App.Call(form, "dataGridView1_CellFormatting", App.Grid(form), e);
                return e.CellStyle;
            };
            // Row 5, the protected nut, gets red text and row 1, bolt, gets gray text. Only row 4,
            // the suppressed plate, gets a light gray background.
            Assert.Equal(Color.Red, style(5).ForeColor);
            Assert.Equal(Color.Gray, style(1).ForeColor);
            Assert.Equal(Color.LightGray, style(4).BackColor);
            Assert.NotEqual(Color.LightGray, style(1).BackColor);
            // Refresh lists the document now active in SolidWorks.
            Ui.Run(() => { int e = 0; App.Get<SldWorks.SldWorks>(form, "swApp").ActivateDoc2(f + "bolt.SLDPRT", false, ref e); });
            App.Click(form, "bRefresh");
            // Bolt has no references, so after Refresh it is the only row.
            Assert.Equal(Paths(f, "bolt.SLDPRT"), App.Rows(form));
            App.Close(form);
        }

        [Fact]
        public void OpenDirectoryListsTheFolderWithOrWithoutSubFoldersAppendedOrReplacing()
        {
            // other lives in a folder of its own, so it stays out of the directory being listed.
            string f = App.Folder(), other = App.Doc(App.Folder() + "x.SLDPRT");
            Directory.CreateDirectory(f + "sub");
            foreach (string name in new[] { "a.SLDPRT", "b.SLDASM", "c.SLDDRW", "notes.txt", "sub/d.SLDPRT" })
                App.Doc(f + name);
            MainForm form = App.Open(other);
            // App.Click hands the folder path to the prompt and then answers No, then Yes. The
            // folder's files are appended after other, and sub is left out.
            App.Click(form, "bModelListModeOpenDir", f.TrimEnd('/'), DialogResult.No, DialogResult.Yes);
            // notes.txt is never listed. Assemblies come before parts, and drawings come last,
            // whatever the names' order.
            Assert.Equal(new[] { other }.Concat(Paths(f, "b.SLDASM", "a.SLDPRT", "c.SLDDRW")), App.Rows(form));
            // Filling the list from a folder switches the mode to Manual.
            Assert.Equal("Manual", Mode(form));
            // With Yes, then No, the list is replaced and sub/d.SLDPRT is included.
            App.Click(form, "bModelListModeOpenDir", f.TrimEnd('/'), DialogResult.Yes, DialogResult.No);
            Assert.Equal(Paths(f, "b.SLDASM", "a.SLDPRT", "c.SLDDRW", "sub/d.SLDPRT"), App.Rows(form));
            App.Close(form);
        }

        [Fact]
        public void SaveListAndOpenListKeepTheListInABplFile()
        {
            string f = Docs(), other = App.Doc(App.Folder() + "x.SLDPRT");
            MainForm form = App.Open(f + "top.SLDASM");
            string[] rows = App.Rows(form);
            App.Click(form, "saveToolStripMenuItem", f + "list.bpl");
            // The .bpl file holds one full path per row, in grid order.
            Assert.Equal(rows, File.ReadAllLines(f + "list.bpl"));
            App.Close(form);
            form = App.Open(other);
            // With the Yes reply, the loaded rows are appended after other rather than replacing
            // it.
            App.Click(form, "loadToolStripMenuItem", f + "list.bpl", DialogResult.Yes);
            Assert.Equal(new[] { other }.Concat(rows), App.Rows(form));
            App.Close(form);
        }

        [Fact]
        public void AddCurrentModelAddsTheActiveDocument()
        {
            string f = Docs();
            MainForm form = App.Open(f + "bolt.SLDPRT", f + "plate.SLDPRT");
            Ui.Run(() => { int e = 0; App.Get<SldWorks.SldWorks>(form, "swApp").ActivateDoc2(f + "bolt.SLDPRT", false, ref e); });
            // Plate was opened last and fills the list. Bolt is then activated, and the button
            // adds it after plate.
            App.Click(form, "rbAddCurrentModel");
            Assert.Equal(Paths(f, "plate.SLDPRT", "bolt.SLDPRT"), App.Rows(form));
            Assert.Equal("Manual", Mode(form));
            App.Close(form);
        }

        [Fact]
        public void AnUnsavedModelIsNeitherListedNorAdded()
        {
            // The OK is queued before Open, so it answers the unsaved-model message raised while
            // the form loads.
            Ui.Answer(DialogResult.OK);
            // new.SLDASM is never created with App.Doc, so the model has no saved file.
            MainForm form = App.Open(App.Folder() + "new.SLDASM");
            // The list is loaded behind the message, which Open does not wait for.
            Ui.Until(() => Ui.Dialogs.Count == 1 && Application.OpenForms.Cast<Form>().All(f => !f.Modal || !f.Visible));
            Assert.Empty(App.Rows(form));
            // Adding the active model raises a second message, Save Model, and still adds no row.
            App.Click(form, "rbAddCurrentModel", DialogResult.OK);
            Assert.Empty(App.Rows(form));
            Assert.Equal(new[] { "Unsaved Model", "Save Model" }, Ui.Dialogs);
            App.Close(form);
        }

        [Fact]
        public void SaveBomListWritesTheListBesideTheModel()
        {
            string f = Docs();
            MainForm form = App.Open(f + "top.SLDASM");
            // The Yes reply to Open List launches the written file. Opened therefore returns its
            // path, which is the model name plus " - BOM.txt", beside the model.
            Assert.Equal(f + "top - BOM.txt", Opened(() => App.Click(form, "saveListToolStripMenuItem", DialogResult.Yes)));
            Assert.Equal(App.Rows(form), File.ReadAllLines(f + "top - BOM.txt"));
            Assert.Equal(new[] { "Open List" }, Ui.Dialogs);
            App.Close(form);
        }

        [Fact]
        public void SelectionMenuKeysAndProcessBoxesCheckTheRightRows()
        {
            string f = Docs();
            MainForm form = App.Open(f + "top.SLDASM");
            // top, bolt, sub, inner, plate (suppressed), nut (protected)
            Assert.Equal("111110", Checks(form));
            Check(form, "cbProcessProtected", true);
            Assert.Equal("111111", Checks(form));
            Check(form, "cbProcessProtected", false);
            Check(form, "cbProcessSuppressed", false);
            Assert.Equal("111100", Checks(form));
            Check(form, "cbProcessSuppressed", true);
            Assert.Equal("111110", Checks(form));
            // Uncheck all and check all ignore the protected and suppressed rules and set every
            // row.
            App.Click(form, "uncheckAllToolStripMenuItem");
            Assert.Equal("000000", Checks(form));
            App.Click(form, "checkAllToolStripMenuItem");
            Assert.Equal("111111", Checks(form));
            App.Select(form, 0, 1);
            App.Click(form, "uncheckSelectedToolStripMenuItem");
            Assert.Equal("001111", Checks(form));
            // Invert flips every row, not just the selection, so 001111 becomes 110000.
            App.Click(form, "invertSelectionToolStripMenuItem");
            Assert.Equal("110000", Checks(form));
            App.Select(form, 2);
            App.Click(form, "checkSelectedToolStripMenuItem");
            Assert.Equal("111000", Checks(form));
            // With No, the parts item checks exactly the parts (bolt, inner, plate and nut) and
            // unchecks the assemblies.
            App.Click(form, "partsToolStripMenuItem", DialogResult.No);
            Assert.Equal("010111", Checks(form));
            App.Select(form, 0, 1);
            // S toggles each selected row: top goes from 0 to 1 and bolt goes from 1 to 0.
            Key(form, Keys.S);
            Assert.Equal("100111", Checks(form));
            // With Yes, the assemblies are checked on top of the existing checks, so only sub
            // changes.
            App.Click(form, "assembliesToolStripMenuItem", DialogResult.Yes);
            Assert.Equal("101111", Checks(form));
            App.Select(form, 2);
            // Deleting row 2, sub, removes only that row and leaves its part inner in the list.
            // The next delete takes inner, now row 2.
            Key(form, Keys.Delete);
            Assert.Equal(Paths(f, "top.SLDASM", "bolt.SLDPRT", "sub/inner.SLDPRT", "plate.SLDPRT", "lib/nut.SLDPRT"), App.Rows(form));
            App.Select(form, 2);
            Key(form, Keys.Delete);
            Assert.Equal(Paths(f, "top.SLDASM", "bolt.SLDPRT", "plate.SLDPRT", "lib/nut.SLDPRT"), App.Rows(form));
            // The grid and the ReferenceList stay in step: each item's Path plus Name gives the
            // full path of its row.
            Assert.Equal(App.Rows(form), App.List(form).List.Select(i => i.Path + i.Name));
            App.Close(form);
        }

        [Fact]
        public void RowMenuOpensTheModelItsDrawingAndItsFolder()
        {
            string f = Docs();
            MainForm form = App.Open(f + "top.SLDASM");
            App.Select(form, 1);
            // Focus activates the selected row's model. Open Drawing then activates the drawing
            // found beside bolt.
            App.Click(form, "focusToolStripMenuItem");
            Assert.Equal(f + "bolt.SLDPRT", Active(form));
            App.Click(form, "openDrawingToolStripMenuItem");
            Assert.Equal(f + "bolt.SLDDRW", Active(form));
            // Row 3 is inner, so the opener receives its folder, sub.
            App.Select(form, 3);
            Assert.Equal(f + "sub", Opened(() => App.Click(form, "openContainingFolderToolStripMenuItem")));
            App.Close(form);
        }

        [Fact]
        public void ShowPreviewShowsTheSelectedFilesPreviewBesideTheWindow()
        {
            string f = Docs();
            MainForm form = App.Open(f + "top.SLDASM");
            App.Select(form, 1);
            // Ticking the box shows previewForm against the right edge of the main form, level
            // with its top.
            Check(form, "cbShowPreviewImage", true);
            PreviewForm preview = App.Get<PreviewForm>(form, "previewForm");
            Assert.True(Ui.Run(() => preview.Visible && preview.Left == form.Right && preview.Top == form.Top));
            Assert.NotNull(Ui.Run(() => preview.BackgroundImage));
            // The preview shows the same image object that the row's list item holds.
            Assert.Same(App.List(form).List[1].Preview, Ui.Run(() => preview.BackgroundImage));
            // The grid rebuilt and another row chosen while the preview shows.
            string[] rows = App.Rows(form);
            App.Click(form, "bRefresh");
            App.Select(form, 2);
            Assert.Equal(rows, App.Rows(form));
            // Refresh rebuilds the grid with the same rows, and selecting row 2 switches the
            // preview to that item's image.
            Assert.Same(App.List(form).List[2].Preview, Ui.Run(() => preview.BackgroundImage));
            App.Close(form);
        }

        [Fact]
        public void ReferenceListAddRefusesEmptyTemporaryUnknownAndDuplicatePaths()
        {
            string f = App.Folder();
            // Both constructor callbacks do nothing here. Only Add's result and the list contents
            // are checked.
            ReferenceList list = new ReferenceList(s => { }, () => { });
            Assert.False(list.Add("", null, null));
            // A name starting with ~$ is refused, and so is a .txt file. The second add of bolt is
            // a duplicate.
            Assert.False(list.Add(f + "~$bolt.SLDPRT", null, null));
            Assert.False(list.Add(f + "notes.txt", null, null));
            Assert.True(list.Add(f + "bolt.SLDPRT", null, null));
            Assert.False(list.Add(f + "bolt.SLDPRT", null, null));
            Assert.Single(list.List);
            // ModelListHash gains an entry only for an accepted path, so it also ends with one
            // entry.
            Assert.Single(list.ModelListHash);
        }

        [Fact]
        public void ProtectedPathsCoverTheirFoldersAndProtectedFilesOnlyThemselves()
        {
            ProtectedSettings settings = new ProtectedSettings(new[] { "/data/Lib" }, new[] { "/work/Bolt.SLDPRT" });
            // Protected folders match regardless of case and cover nested folders. They match only
            // at a folder boundary, so /data/library is not under /data/Lib.
            Assert.True(Functions.IsProtectedPath("/data/lib/nut.SLDPRT", settings));
            Assert.True(Functions.IsProtectedPath("/DATA/LIB/sub/nut.SLDPRT", settings));
            Assert.False(Functions.IsProtectedPath("/data/nut.SLDPRT", settings));
            Assert.False(Functions.IsProtectedPath("/data/library/nut.SLDPRT", settings));
            // A protected file matches only its own full path, regardless of case.
            Assert.True(Functions.IsProtectedPath("/work/bolt.sldprt", settings));
            Assert.False(Functions.IsProtectedPath("/work/bolt2.SLDPRT", settings));
            // Null settings, or settings with nothing in them, protect nothing.
            Assert.False(Functions.IsProtectedPath("/data/lib/nut.SLDPRT", null));
            Assert.False(Functions.IsProtectedPath("/data/lib/nut.SLDPRT", new ProtectedSettings()));
        }
    }
}
