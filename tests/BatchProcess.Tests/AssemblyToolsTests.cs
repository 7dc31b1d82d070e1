/*
 * Drives the main form's assembly tools and Pack and Go on a small assembly tree that each test
 * writes to a fresh folder. Each test then checks the outcome through the SldWorks classes'
 * documents or by reading the saved files back as XML. Assembly builds the tree,
 * WithClosedAssemblies lists it from disk with nothing open, and Saved flattens one attribute
 * across the files in a fixed order, so each assertion compares a plain string array. The menu
 * items are run both on closed files, where the answers decide whether anything is saved, and on
 * an open assembly, whose changes stay in memory.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace BatchProcess.Tests
{
    public class AssemblyToolsTests
    {
        /// <summary>
        /// Saved reads these back in this order for each part, so a hide run is expected to give
        /// Sketch1, Axis1 and Plane1 true and Boss false.
        /// </summary>
        const string Features = "<Feature Name='Sketch1' Type='ProfileFeature'/><Feature Name='Axis1' Type='RefAxis'/>"
            + "<Feature Name='Plane1' Type='RefPlane'/><Feature Name='Boss' Type='Extrusion'/>";

        const string Config = "<Configuration Name='Default'/>";

        // top.SLDASM holds sub/sub.SLDASM (which holds a.SLDPRT) and b.SLDPRT; the parts have a sketch, an axis, a plane and a boss.
        static string Assembly(string folder)
        {
            Directory.CreateDirectory(folder + "sub");
            App.Doc(folder + "sub/a.SLDPRT", Features);
            App.Doc(folder + "b.SLDPRT", Features);
            // Component paths are relative to the file that holds them: a.SLDPRT lies in sub
            // beside sub.SLDASM, while top names sub/sub.SLDASM from the root folder.
            App.Doc(folder + "sub/sub.SLDASM", Config + "<Component Path='a.SLDPRT'/>");
            return App.Doc(folder + "top.SLDASM", Config + "<Component Path='sub/sub.SLDASM'/><Component Path='b.SLDPRT'/>");
        }

        // The form with nothing open in SolidWorks, the folder listed by Open directory with its sub-folders and both assemblies selected.
        static MainForm WithClosedAssemblies(string folder)
        {
            MainForm form = App.Open();
            App.Click(form, "bModelListModeOpenDir", folder.TrimEnd('/'), DialogResult.Yes);
            string[] rows = App.Rows(form);
            // Picks only the two assembly rows by index and leaves both parts unselected; EndsWith
            // is case-sensitive, which holds here because every file has an upper-case extension.
            App.Select(form, Enumerable.Range(0, rows.Length).Where(i => rows[i].EndsWith(".SLDASM")).ToArray());
            return form;
        }

        // The attribute's values in the assembly's files (components) or the parts' files (features).
        static string[] Saved(string folder, string element, string attribute)
        {
            // Components come from top first and then from sub, so the three values are for
            // sub.SLDASM, b.SLDPRT and a.SLDPRT; features come for a.SLDPRT, then b.SLDPRT.
            string[] files = element == "Component" ? new[] { "top.SLDASM", "sub/sub.SLDASM" } : new[] { "sub/a.SLDPRT", "b.SLDPRT" };
            // A Component element has no Name, and null plus a string gives just the attribute, so
            // an unset Suppressed reads as ""; a feature gives, for example, "Sketch1true".
            return files.SelectMany(f => XDocument.Load(folder + f).Root.Elements(element))
                .Select(e => e.Attribute("Name")?.Value + (string)e.Attribute(attribute)).ToArray();
        }

        [Fact]
        public void SuppressAndResolveAllReachEveryLevelAndSaveOnlyWhenAsked()
        {
            string folder = App.Folder();
            Assembly(folder);
            MainForm form = WithClosedAssemblies(folder);
            App.Click(form, "supressAllComponentsToolStripMenuItem", DialogResult.Yes, DialogResult.Yes);
            Assert.Equal(2, Ui.Dialogs.Count(d => d == "Assembly Tools"));
            // All three true shows that suppression reached a.SLDPRT inside sub.SLDASM and was
            // written to both assembly files.
            Assert.Equal(new[] { "true", "true", "true" }, Saved(folder, "Component", "Suppressed"));
            App.Click(form, "resolveAllComponentsToolStripMenuItem", DialogResult.No, DialogResult.No);
            Assert.Equal(4, Ui.Dialogs.Count(d => d == "Assembly Tools"));
            // Answering No leaves the suppressed state from the earlier run on disk, and the null
            // ActiveDoc shows the assemblies were not left open afterwards.
            Assert.Equal(new[] { "true", "true", "true" }, Saved(folder, "Component", "Suppressed"));
            Assert.Null(App.Get<SldWorks.SldWorks>(form, "swApp").ActiveDoc);
            App.Click(form, "resolveAllComponentsToolStripMenuItem", DialogResult.Yes, DialogResult.Yes);
            Assert.Equal(new[] { "false", "false", "false" }, Saved(folder, "Component", "Suppressed"));
            App.Close(form);
        }

        [Fact]
        public void HideAllThenShowAllComponentsOfAnOpenAssemblyAskNothing()
        {
            string folder = App.Folder(), top = Assembly(folder);
            MainForm form = App.Open(top);
            SldWorks.AssemblyDoc doc = (SldWorks.AssemblyDoc)App.Get<SldWorks.SldWorks>(form, "swApp").ActiveDoc;
            App.Select(form, 0);
            int asked = Ui.Dialogs.Count;
            App.Click(form, "hideAllComponentsToolStripMenuItem");
            // Three results, though top holds two components, mean GetComponents(false) counts
            // nested ones too; 0 and 1 are swComponentHidden and swComponentVisible in SwConst.
            Assert.Equal(new[] { 0, 0, 0 }, ((object[])doc.GetComponents(false)).Select(c => ((SldWorks.Component2)c).Visible));
            App.Click(form, "showAllComponentsToolStripMenuItem");
            Assert.Equal(new[] { 1, 1, 1 }, ((object[])doc.GetComponents(false)).Select(c => ((SldWorks.Component2)c).Visible));
            // On an open assembly, hiding and showing add no dialog at all.
            Assert.Equal(asked, Ui.Dialogs.Count);
            App.Close(form);
        }

        [Fact]
        public void HideThenShowAllSketchesAxesAndPlanes()
        {
            string folder = App.Folder();
            Assembly(folder);
            MainForm form = WithClosedAssemblies(folder);
            // The list is repeated for a.SLDPRT and then b.SLDPRT, the order in which Saved reads
            // them.
            string[] hidden = { "Sketch1true", "Axis1true", "Plane1true", "Bossfalse" };
            App.Click(form, "hideAllSketchesAxisPlanesToolStripMenuItem", DialogResult.Yes, DialogResult.Yes);
            Assert.Equal(hidden.Concat(hidden), Saved(folder, "Feature", "Hidden"));
            App.Click(form, "showAllSketchesAxisPlanesToolStripMenuItem", DialogResult.Yes, DialogResult.Yes);
            Assert.DoesNotContain(Saved(folder, "Feature", "Hidden"), s => s.EndsWith("true"));
            App.Close(form);
        }

        [Fact]
        public void ReloadDropsAChangeNotSaved()
        {
            string folder = App.Folder(), top = Assembly(folder);
            MainForm form = App.Open(top);
            SldWorks.AssemblyDoc doc = (SldWorks.AssemblyDoc)App.Get<SldWorks.SldWorks>(form, "swApp").ActiveDoc;
            App.Select(form, 0);
            App.Click(form, "supressAllComponentsToolStripMenuItem");
            App.Click(form, "reloadAssemblyToolStripMenuItem");
            // Reload brought back the state from the file, which never had the suppression, and
            // the empty attributes checked next show that nothing was written.
            Assert.Equal(new[] { false, false, false }, ((object[])doc.GetComponents(false)).Select(c => ((SldWorks.Component2)c).IsSuppressed()));
            Assert.Equal(new[] { "", "", "" }, Saved(folder, "Component", "Suppressed"));
            App.Close(form);
        }

        [Fact]
        public void PackAndGoCopiesTheFilesAndAskedDrawingsWithReferencesToTheCopies()
        {
            string folder = App.Folder(), top = Assembly(folder), pack = App.Folder(), packed = App.Folder();
            App.Doc(folder + "top.SLDDRW", "<Reference Path='top.SLDASM'/>");
            App.Doc(folder + "sub/a.SLDDRW", "<Reference Path='a.SLDPRT'/>");
            MainForm form = App.Open(top);
            // The second reply is null rather than a folder, and the test then requires that no
            // "Drawing files" dialog follows.
            App.Click(form, "bPackAndGo", DialogResult.Yes, null);
            Assert.DoesNotContain("Drawing files", Ui.Dialogs);
            App.Click(form, "bPackAndGo", DialogResult.Yes, packed.TrimEnd('/'), DialogResult.No);
            // Answering No to the drawings question copies only the four models, all into one flat
            // folder, even though a.SLDPRT and sub.SLDASM came from sub.
            Assert.Equal(new[] { "a.SLDPRT", "b.SLDPRT", "sub.SLDASM", "top.SLDASM" }, Directory.GetFiles(packed).Select(Path.GetFileName).OrderBy(f => f));
            App.Click(form, "bPackAndGo", DialogResult.Yes, pack.TrimEnd('/'), DialogResult.Yes);
            string[] files = Directory.GetFiles(pack).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            // With Yes, the drawings of top.SLDASM and a.SLDPRT are found and copied as well.
            Assert.Equal(new[] { "a.SLDDRW", "a.SLDPRT", "b.SLDPRT", "sub.SLDASM", "top.SLDASM", "top.SLDDRW" }, files);
            // Every copy refers to copies, by name in the same folder.
            foreach (string file in files)
                foreach (XElement e in XDocument.Load(pack + file).Root.Elements().Where(e => e.Name == "Component" || e.Name == "Reference"))
                    Assert.Contains((string)e.Attribute("Path"), files);
            App.Close(form);
        }
    }
}
